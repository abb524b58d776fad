// Stand-in for the ad network's ad component: ShowAd prints the ad that it would show.
using UnityEngine;

public class AdUnit : MonoBehaviour {
	public string adName;

	public void ShowAd() {
		Debug.Log("Showing the " + adName + " ad");
	}
}
