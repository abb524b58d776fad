using UnityEngine;

/// <summary>
/// Forwards ad requests by SendMessage, so bigAds and bannerAd must each have a component with a
/// ShowAd method.
/// </summary>
public class JAdsHandler : MonoBehaviour {

    public GameObject bigAds;
    public GameObject bannerAd;
	// Use this for initialization
	void Start () {
	
	}
    void ShowCBigAds()
    {
        bigAds.SendMessage("ShowAd");
        Debug.Log("Showing");
    }
    void ShowCBannerAds()
    {
        bannerAd.SendMessage("ShowAd");
    }
	// Update is called once per frame
	void Update () {
	
	}
}
