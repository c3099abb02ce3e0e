/*
 * Shows an interstitial through its singleton, then loads the scene at build index 1.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour {

	void LoadLevel(){
	    InterstitialAdShow.Instance.ShowInterstitial();
		Application.LoadLevel(1);
	}
}
