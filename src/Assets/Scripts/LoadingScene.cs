/*
 * Keeps the screen from dimming, starts loading Stage_3_00 in the background, and after half a
 * second slides the loading object over 30 seconds. The waitFor coroutines chain 2 → 3 → 4, hiding
 * logo1 and fading logo2, but Awake enters the chain only at waitFor4.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {
    // Use this for initialization

    public GameObject loading;
    public GameObject logo1;
    public GameObject logo2;
    AsyncOperation async;
    void Awake () {
        iPhoneSettings.screenCanDarken = false;
        StartCoroutine(waitFor4(0.5f));
        StartCoroutine(StartScene());
	}
    IEnumerator StartScene()
    {
        // LoadLevelAsync switches scenes by itself once loading finishes; the yield just waits for
        // that.
        async = Application.LoadLevelAsync("Stage_3_00");
        yield return async;
    }
    protected IEnumerator waitFor2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        logo1.active = false;
        iTween.FadeTo(logo2, 1.0f, 0.5f);
        StartCoroutine(waitFor3(0.5f));

    }
    protected IEnumerator waitFor3(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        iTween.FadeTo(logo2, 0.5f, 0.5f);
        StartCoroutine(waitFor4(0.5f));
    }
    protected IEnumerator waitFor4(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        iTween.MoveTo(loading, new Vector3(0.276f, -0.76f, 4.8f), 30.0f);
    }
}
