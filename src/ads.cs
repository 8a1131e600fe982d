/*
 * Initialises Unity Ads on start, then a coroutine checks every frame until an ad is ready and
 * shows it once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class ads : MonoBehaviour
{
	void Start ()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
		StartCoroutine(ShowAdWhenReady());
	}

	IEnumerator ShowAdWhenReady()
	{
		while (!Advertisement.isReady())
		{
			yield return null;
		}

		Advertisement.Show();
	}
}
