/*
 * Starts ad loading and fetching when the scene begins, then seeds GameManager's animal list
 * before writing default preferences and reading them back, so saved levels have entries to land
 * on.
 */
using UnityEngine;

public class FirstRun : MonoBehaviour {

	public AudioSource mainMusic;
	// Use this for initialization
	void Start () {
		AdmobAdds.Load_Interstitial();
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch ("default");
		GameManager.set_all_Animals ();
		GameManager.Set_Player_Data ();
		GameManager.Get_Player_Data ();
	}
}
