/*
 * Posts a fixed share story to the player's Facebook feed through the Facebook SDK and keeps the
 * outcome as text. Start stores the instance in the static fbTemp and initializes the SDK, and
 * Awake, which Unity runs first, sets up the text style. A share goes through CallFBLogin. A
 * logged-in player gets the feed dialog at once. Otherwise login is requested, and LoginCallback
 * opens the dialog only after a successful login. Login and feed results are written to
 * lastResponse, and a feed result may carry a texture instead.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class FbShare : MonoBehaviour {
    private bool isInit;
    private bool IncludeFeedProperties;
    private string FeedToId = string.Empty;
    private string FeedLink = string.Empty;
    private string FeedLinkName = string.Empty;
    private string FeedLinkCaption = string.Empty;
    private string FeedLinkDescription = string.Empty;
    private string FeedPicture = string.Empty;
    private string FeedMediaSource = string.Empty;
    private string FeedActionName = string.Empty;
    private string FeedActionLink = string.Empty;
    private string FeedReference = string.Empty;
    private Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]>();
    string status = "Ready";
    string lastResponse = string.Empty;
    Texture2D lastResponseTexture;
    public GUIStyle textStyle = new GUIStyle();
    public string ApiQuery = string.Empty;
    public static FbShare fbTemp;
   
	void CallFBInit()
    {        
		FB.Init(OnInitComplete, OnHideUnity);
    }

    void OnInitComplete()
    {
        isInit = true;
    }

    void OnHideUnity(bool isGameShown)
    {
        Debug.Log("ISShowingGame? " + isGameShown);
    }

    /// <summary>
    /// Entry point for sharing, also reached through ShareFB; it asks for the email and publish
    /// permissions only when no session exists.
    /// </summary>
    public void CallFBLogin()
    {
        if (!FB.IsLoggedIn)
        {
            FB.Login("email,publish_actions", LoginCallback);
        }
        else
        {
            CallFBFeed();
        }
    }

    /// <summary>
    /// Keeps one of three messages: an SDK error, a cancel (no error but still logged out), or
    /// success; only success goes on to the feed post.
    /// </summary>
    void LoginCallback(FBResult result)
    {
       
        if (result.Error != null)
        {
            lastResponse = "Error Response:\n" + result.Error;
            
        }
        else if (!FB.IsLoggedIn)
        {
            lastResponse = "Login Cancelled By Player";
            
        }
        else
        {
            lastResponse = "Login was Successful";
            CallFBFeed();
        }
    }

    void CallFBLogout()
    {        
		FB.Logout();
    }

    void CallFBFeed()
    {
        // The dialog's outcome is handled by Callback below.
        FB.Feed(
           toId: "",
           link: "https://play.google.com/store/apps/details?id=com.galrotor.toonjump3d",
           linkName: "Toon Jump 3D",
      linkCaption: "Best Jumping Game",
      linkDescription: "Play The Latest Toon Jumpe Game",
           picture: "https://images.example/toonjump3d.jpg",
           mediaSource: "",
          actionName: "",
          actionLink: "",
           reference: "",
        properties: null,
         callback: Callback
          );
    }

    void LogCallback(FBResult response)
    {
        Debug.Log(response.Text);
    }
	// Use this for initialization
	void Start () {
        fbTemp = this;
        CallFBInit();
	}
    void Awake()
    {
        textStyle.alignment = TextAnchor.UpperLeft;
        textStyle.wordWrap = true;
        textStyle.padding = new RectOffset(10, 10, 10, 10);
        textStyle.stretchHeight = true;
        textStyle.stretchWidth = false;

        FeedProperties.Add("key1", new string[] { "valueString1" });
        FeedProperties.Add("key2", new string[] { "valueString2", "http://www.facebook.com" });

    }
    void ShareFB()
    {
            CallFBLogin();
    }
    void Callback(FBResult result)
    {

        // Cleared first so a texture from an earlier call never remains after a later text or
        // error result.
        lastResponseTexture = null;

        // Some platforms return the empty string instead of null.
        if (!string.IsNullOrEmpty(result.Error))
        {
            lastResponse = "Error Response:\n" + result.Error;
        }
        else if (!ApiQuery.Contains("/picture"))
        {
            lastResponse = "Success Response:\n" + result.Text;
        }
        else
        {
            lastResponseTexture = result.Texture;
            lastResponse = "Success Response:\n";
        }
        print("result :" + result.Text);
        print("Error :" + result.Error);
    }
}
