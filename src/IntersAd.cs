using UnityEngine;

public class IntersAd : MonoBehaviour
{

	bool once;
	float timer;
	// Use this for initialization
	void Start ()
	{
		AdsManager.Instance.InitAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		timer = 2f;
		once = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer = timer - Time.deltaTime;
		// Counts scaled time, so it stalls at zero time scale; once allows a single showing.
		if (timer <= 0 && once)
		{
			AdsManager.Instance.ShowInterstitial ();
			once = false;
		}
	
	}
}
