/*
 * Initializes Unity Ads on awake and shows an ad in a given zone on request, freezing game time
 * while it plays. The result callback only logs how the ad ended.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;


public class adm2 : MonoBehaviour {
	[SerializeField] private string gameID = "YOUR_UNITY_ADS_GAME_ID";
	
	void Awake(){
	Advertisement.Initialize (gameID, true);
	}

	public void ShowAd(string zone = "defaultZone") {
    	StartCoroutine(WaitForAd());

    	// An empty zone name is passed on as null instead.
    	if (string.Equals(zone,string.Empty)) {
        	zone = null;
	    }

    	ShowOptions options = new ShowOptions();
    	options.resultCallback = AdCallbackhandler;

    	if(Advertisement.isReady(zone)) {
       	 Advertisement.Show(zone, options);
    	}
}


private void AdCallbackhandler(ShowResult result) {

    	switch(result) {
        case ShowResult.Finished:
            Debug.Log("Ad Finished. Rewarding player...");
            break;
        case ShowResult.Skipped:
            Debug.Log("Ad skipped. Son, I am dissapointed in you");
            break;
        case ShowResult.Failed:
            Debug.Log("I swear this has never happened to me before");
            break;
    	}
	}

	private IEnumerator WaitForAd()
	{
    	// At 0 the game is already held, by another wait or a pause, which gives its own scale back.
    	if (Time.timeScale == 0f) yield break;
    	float _currentTimeScale = Time.timeScale;
    	Time.timeScale = 0f;

    	// StartCoroutine runs up to here at once, so time is frozen before the ready check in
    	// ShowAd; the loop first reads isShowing a frame after Show.
    	yield return null;

    	while (Advertisement.isShowing)
        yield return null;

    Time.timeScale = _currentTimeScale;
	}
}
