using UnityEngine;

namespace UnityAndroid{
    public interface MobilecoreCallbackListener {
        //The application should use the provided Mobilecore API to determine further actions
        //to take based on the callback string.
        void OnConfirmation(string responseString);
    }
    
    public interface MobilecoreSliderListener {
    
        //This function is called when a user clicks on a widget
        void OnWidgetClick(string callbackId);
    }
    
    
    public class MobilecoreAndroid
    {
        private AndroidJavaObject jo;

        public const string AGREED = "AGREED";
        public const string DECLINE = "DECLINE";
        public const string BACK = "BACK";

        public MobilecoreAndroid(GameObject gameObject) {

            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
             
            jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            
            //Allow the callback to pass through to the specified game object

            if (gameObject != null) {
                jo.Call("setGameObjectForCallback", gameObject.name);
            }
        }

        //Show the Offerwall to the user
        public void ShowOfferwall() {
            jo.Call("showOfferwall");
        }

        //Removes all currently Active Widgets
        public void DropIcon() {
            jo.Call("dropIcon");
        }
    }
}
