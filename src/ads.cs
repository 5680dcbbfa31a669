/*
 * Initializes Unity Ads on start, then polls each frame until the default ad is ready and shows it
 * once.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class ads : MonoBehaviour {
	// Use this for initialization 
	void Start () {
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
		StartCoroutine(ShowAdWhenReady());

	}
	
		IEnumerator ShowAdWhenReady()
		{
			while (!Advertisement.isReady())
				yield return null;
	
				Advertisement.Show ();
		}
}
