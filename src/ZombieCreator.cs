/*
 * Spawns random prefabs near this object: one every 0.2 seconds after a first wait of one second,
 * and a burst of nine whenever the space key goes down. Both paths use the same index mapping and
 * jitter the spawn point across x; the burst also spreads along z.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class ZombieCreator : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Seconds until the next timed spawn, counted down by deltaTime from 1.
    /// </summary>
    public float CD;

    public GameObject[] createThis;

    public float rndNr;

    public ZombieCreator()
    {
        this.CD = 1;
    }

    public virtual void Update()
    {
        CD -= UnityEngine.Time.deltaTime;
        if (CD >= 0)
        {
        }
        else
        {
            // Ceil(Random.value*Length), lifted to at least 1 and minus 1, gives an index from 0
            // to Length-1, e.g. Length 4 and 0.6 give Ceil(2.4)=3, index 2; an empty array still
            // yields 0 and throws.
            rndNr = Mathf.Max(1, Mathf.Ceil(UnityEngine.Random.value * createThis.Length));
            rndNr -= 1;
            // X is offset by -5 plus 0 to 10, so spawns land within 5 units either side while y
            // and z match this object.
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z), transform.rotation);
            // CD is reset rather than raised by 0.2, so a long frame loses the overshoot and
            // spawns at most one.
            CD = 0.2f;
        }
        if (UnityEngine.Input.GetKeyDown("space"))
        {
            rndNr = Mathf.Max(1, Mathf.Ceil(UnityEngine.Random.value * createThis.Length));
            rndNr -= 1;
            // The index is drawn once, so all nine copies are the same prefab, each with its own x
            // offset within 5 units and z offset of 0 to 13.
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
            UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10, transform.position.y, transform.position.z + UnityEngine.Random.value * 13), transform.rotation);
        }
    }
}
