/*
 * Wraps Google Play Games sign-in, leaderboard, score and achievement calls behind Unity's Social
 * API. Start keeps the instance in the static field and activates the platform, which must happen
 * before ShowLeaderBoard casts Social.Active. When the result scene loads for a signed-in player,
 * achievements and the best score are reported after short delays.
 */
using UnityEngine;
using GooglePlayGames;

public class JGameService : MonoBehaviour {

	public static JGameService instance;
	public static bool isSignG = false; 
	public string LB_1 = "YOUR_LEADERBOARD_ID";
	public string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";

	public void SignIn(){
		Social.localUser.Authenticate((bool success) =>{

		});
	}
	void Start () {
		instance = this;
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDisable()
	{
	}
	public void ShowAchievement()
	{
		// Authenticate returns at once, so the check below sees the current state; if the player
		// is not yet signed in, another sign-in starts and no UI is shown on this call.
		Social.localUser.Authenticate((bool success) =>{});
		if(Social.localUser.authenticated == true){
			Social.ShowAchievementsUI();
		}
		else{
			Social.localUser.Authenticate ((bool success) => {				
			});
		}
	}
	public void ShowLeaderBoard()
	{
		Social.localUser.Authenticate((bool success) =>{});
		if(Social.localUser.authenticated == true){
			(Social.Active as PlayGamesPlatform).ShowLeaderboardUI(LB_1);
		}
		else{
			Social.localUser.Authenticate ((bool success) => {				
			});
		}
	}

	public void SubmitScore()
	{
		Social.localUser.Authenticate((bool success) =>{});
		Social.ReportScore (PlayerPrefs.GetInt ("BestScore"), LB_1, (bool success) => {});
	}
	public void UnlockAchievement()
	{
		// Thresholds add up: a stored Score of 12 passes 5 and 10 and reports ACH_1 and ACH_2 as
		// complete, while a missing key reads as 0 and reports nothing.
		if (PlayerPrefs.GetInt ("Score") >= 5) {
			Social.ReportProgress(ACH_1,100.0f,(bool success) =>{});
		}
		if (PlayerPrefs.GetInt ("Score") >= 10) {
			Social.ReportProgress(ACH_2,100.0f,(bool success) =>{});
		}
		if (PlayerPrefs.GetInt ("Score") >= 15) {
			Social.ReportProgress(ACH_3,100.0f,(bool success) =>{});
		}
		if (PlayerPrefs.GetInt ("Score") >= 25) {
			Social.ReportProgress(ACH_4,100.0f,(bool success) =>{});
		}
		if (PlayerPrefs.GetInt ("Score") >= 50) {
			Social.ReportProgress(ACH_5,100.0f,(bool success) =>{});
		}
	}
	void OnLevelWasLoaded(int level)
	{
		if(Social.localUser.authenticated == true)
		{
			switch(Application.loadedLevelName)
			{
			case "LevelResult":
				// Achievements are reported 0.6 seconds before the score.
				Invoke("UnlockAchievement", 1.2f);
				Invoke("SubmitScore", 1.8f);
				break;
		
			}
		}
	}
}
