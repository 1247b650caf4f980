/*
 * Unity component that shows an Android offerwall when it starts, first creating the wrapper if
 * none is assigned.
 */
using UnityEngine;

[System.Serializable]
public class MobCoreAds : MonoBehaviour
{
    public UnityAndroid.MobilecoreAndroid mMobilecoreAndroid;

    public virtual void Start()
    {
        if (mMobilecoreAndroid == null)
            mMobilecoreAndroid = new UnityAndroid.MobilecoreAndroid(null);

        mMobilecoreAndroid.ShowOfferwall();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
