/*
 * Starts Unity Ads in Awake when the platform supports it, then on Start shows an ad and stores
 * the ad's result in resultAds.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsUn : MonoBehaviour {
    public string gameId = "YOUR_UNITY_ADS_GAME_ID";
    public string resultAds = "";

    void Awake () {
        if ( Advertisement.isSupported )
        {
            Advertisement.Initialize(gameId);
        } else {
            Debug.Log("Platform not supported");
        }
    }

    // Use this for initialization
    void Start () {
        // The result arrives later through this callback, so resultAds stays empty until the ad
        // finishes.
        ShowOptions options = new ShowOptions();       
		options.resultCallback = (result) => {
			Debug.Log(result.ToString());
			resultAds = result.ToString();
		};
		
		// A null placement makes Advertisement.Show use its default placement.
		Advertisement.Show(null, options);
    }
	
	// Update is called once per frame
	void Update () {

	}
}
