using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class enableEffect : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Adds the typewriter effect when the object first starts, unless OnEnable, which runs first, has added it.
    /// </summary>
    public virtual void Start()
    {
        if (gameObject.GetComponent<TypewriterEffect>() == null)
        gameObject.AddComponent<TypewriterEffect>();
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Adds the effect only when it is absent, so re-enabling the object does not stack duplicates.
    /// </summary>
    public virtual void OnEnable()
    {
        if (gameObject.GetComponent<TypewriterEffect>() == null)
        {
            gameObject.AddComponent<TypewriterEffect>();
        }
    }
}
