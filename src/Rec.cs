/*
 * Initializes Unity Ads on Awake if the platform supports it, and ShowAds plays an ad only when
 * one is ready, logging either outcome.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Rec : MonoBehaviour
{
	public string rewardedVideoZone;

	public string unityAdsIDAndroid = "YOUR_UNITY_ADS_GAME_ID";
	public bool testUnityAsdMode = true;

	void Awake()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize(unityAdsIDAndroid, testUnityAsdMode);
		}
	}

	public void ShowAds()
	{
		if (Advertisement.IsReady())
		{
			Debug.Log("Advertisement START");
			Advertisement.Show();
			Debug.Log("Advertisement SHOW");
		}
		else Debug.Log("Advertisement NO");
	}
}
