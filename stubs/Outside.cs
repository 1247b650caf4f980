// Stand-ins for outside code that no registry serves: NGUI's widgets and TypewriterEffect, the
// AdBuddiz binding, the ad banner that takes AdControl's Show and Hide, Unity's Android bridge as
// the MobileCore SDK uses it, and the UnityScript namespaces. No ad is fetched or shown.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UISlicedSprite : UISprite { }

public class UILabel : UIWidget
{
    public string text = "";
}

/// <summary>From its Start, reveals the text of the UILabel on its object a few characters a second.</summary>
public class TypewriterEffect : MonoBehaviour
{
    public float charsPerSecond = 20;
    UILabel label;
    string full;
    float shown;

    void Start()
    {
        label = GetComponent<UILabel>();
        full = label.text;
        label.text = "";
    }

    void Update()
    {
        shown += charsPerSecond * Time.deltaTime;
        label.text = full.Substring(0, Math.Min(full.Length, (int)shown));
        if (label.text == full) Destroy(this);
    }
}

public static class AdBuddizBinding
{
    /// <summary>Stand-in only: how many ads were asked for.</summary>
    public static int requests;

    public static void showAd()
    {
        requests++;
        Console.WriteLine("AdBuddiz: ad requested");
    }
}

/// <summary>The ad banner on AdControl's object: records whether it shows.</summary>
public class AdBanner : MonoBehaviour
{
    public bool showing;

    public void Show() => Set(true);
    public void Hide() => Set(false);

    void Set(bool show)
    {
        if (show != showing) Console.WriteLine(show ? "Ad banner shown" : "Ad banner hidden");
        showing = show;
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>Stand-in only: every call made on the Android side, with its arguments.</summary>
        public static readonly List<(string method, object[] args)> calls = new List<(string, object[])>();

        public void Call(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
            Console.WriteLine($"Android: {methodName}({string.Join(", ", args)})");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly AndroidJavaObject activity = new AndroidJavaObject();

        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) => (T)(object)activity;
    }
}

namespace UnityScript.Lang
{
    class Named { }
}
