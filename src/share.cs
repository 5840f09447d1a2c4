/*
 * Share button: a click starts a coroutine that, on device, sends a plain-text Android share
 * intent through a chooser and then waits for the app to regain focus. isProcessing blocks a
 * second share until that wait ends, and isFocus is set by OnApplicationFocus.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class share : MonoBehaviour {

   
	void Start () {
		
	}
	
	
	void Update () {
		 
	}
   
     void OnMouseDown() {
         ShareText();
    }

    bool isFocus = false;
    bool isProcessing = false;
    void OnApplicationFocus(bool focus)
    {
        isFocus = focus;
    }
    void ShareText()
    {
        // Ignores clicks while an earlier share is still waiting for focus.
        if (!isProcessing)
        {
            StartCoroutine(ShareTextInAnroid());
        }
    }
    public IEnumerator ShareTextInAnroid()
    {
        // The subject is left empty; only the message text carries content.
        string shareSubject = string.Empty;
        string shareMessage = "https://play.google.com/store/apps/details?id=com.obnevik.circleline";
        isProcessing = true;

        // The AndroidJava calls need an Android runtime, so the editor skips the intent and goes
        // straight to the wait.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            intentObject.Call<AndroidJavaObject>("setType", "text/plain");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), shareSubject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareMessage);
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share your high score");
            // Cleared before startActivity so a focus value from before the chooser opened cannot
            // end the wait early.
            isFocus = false;
            currentActivity.Call("startActivity", chooser);
        }
        // Resumes once OnApplicationFocus reports true, typically when the user returns from the
        // chooser.
        yield return new WaitUntil(() => isFocus == true);
        isProcessing = false;
    }    
}
