/*
 * Gives the renderer a randomly chosen texture from textures when the object wakes.
 */
using UnityEngine;

[System.Serializable]
public class GetRandomTexture : MonoBehaviour
{
	public Texture[] textures;

	public float rndNr;
	
	public virtual void Awake()
	{
		// Ceiling of value times length, floored at 1, minus 1 gives an index from 0 to length-1;
		// with 3 textures, 0.5 gives index 1.
		rndNr = Mathf.Max(1, Mathf.Ceil(Random.value * textures.Length));
		rndNr -= 1;
		this.renderer.material.mainTexture = this.textures[(int)rndNr];
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
