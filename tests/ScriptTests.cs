/*
 * Runs the scripts against the stubs one scene per test. It captures console output in a
 * StringWriter and feeds the player's answers through a StringReader on standard input. Assertions
 * then count or match the captured text, or read FbShare's private lastResponse field by
 * reflection. xUnit builds a new ScriptTests for each test, so the GameObject is fresh, but the
 * console redirection and the stubs' static state, such as PlayerPrefs and FB's login flag and
 * post list, are shared by the whole process, which is why test parallelization is turned off for
 * the assembly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests {
	StringWriter output = new StringWriter();
	GameObject game = new GameObject();

	// Adds the script and runs Awake and Start as the start does, logged out of Facebook, with the
	// player's answers waiting on standard input.
	T Scene<T>(string input = "") where T : MonoBehaviour, new() {
		Console.SetOut(output);
		Console.SetIn(new StringReader(input));
		T script = game.AddComponent<T>();
		game.SendMessage("Awake");
		game.SendMessage("Start");
		// FB.IsLoggedIn is static, so this clears any login left by an earlier test in the same
		// process.
		FB.Logout();
		return script;
	}

	int Count(string text) {
		// The text is escaped so that it matches literally; the count covers all output captured
		// so far in this test.
		return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	}

	string LastResponse(FbShare fb) {
		return (string)typeof(FbShare).GetField("lastResponse", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fb);
	}

	[Fact]
	public void ShareAfterAllowedLoginPostsOnce() {
		FbShare fb = Scene<FbShare>("y\n");
		game.SendMessage("ShareFB");
		Assert.Equal(1, Count("Posted to the feed"));
		// The stub's Feed callback text is the running count of posts, kept in a static list
		// across tests, so only digits are required after the prefix.
		Assert.Matches(@"^Success Response:\n\d+$", LastResponse(fb));
	}

	[Fact]
	public void CancelledLoginPostsNothing() {
		FbShare fb = Scene<FbShare>("n\n");
		game.SendMessage("ShareFB");
		Assert.Equal(0, Count("Posted to the feed"));
		Assert.Equal("Login Cancelled By Player", LastResponse(fb));
	}

	[Fact]
	public void LoggedInSharePostsWithoutAskingAndLogoutAsksAgain() {
		Scene<FbShare>("y\n");
		game.SendMessage("ShareFB");
		game.SendMessage("ShareFB");
		// The second share reuses the first login. After logout the prompt appears again, but the
		// input holds only one "y", so ReadLine gives null, the login is refused and nothing more
		// is posted.
		Assert.Equal(1, Count("Allow?"));
		Assert.Equal(2, Count("Posted to the feed"));
		game.SendMessage("CallFBLogout");
		game.SendMessage("ShareFB");
		Assert.Equal(2, Count("Allow?"));
		Assert.Equal(2, Count("Posted to the feed"));
	}

	[Fact]
	public void PictureQueryKeepsNoText() {
		FbShare fb = Scene<FbShare>("y\n");
		fb.ApiQuery = "/me/picture";
		game.SendMessage("ShareFB");
		Assert.Equal("Success Response:\n", LastResponse(fb));
	}

	[Fact]
	public void SubmitKeepsTheBestScore() {
		Scene<JGameService>();
		PlayerPrefs.SetInt("BestScore", 40);
		game.SendMessage("SubmitScore");
		PlayerPrefs.SetInt("BestScore", 20);
		game.SendMessage("SubmitScore");
		game.SendMessage("ShowLeaderBoard");
		// The stub keeps the larger score for each board, so 40 survives the later submission of
		// 20.
		Assert.Equal(1, Count("YOUR_LEADERBOARD_ID best: 40"));
	}

	[Fact]
	public void ScoreOf25UnlocksFirstFourAchievements() {
		Scene<JGameService>();
		PlayerPrefs.SetInt("Score", 25);
		game.SendMessage("UnlockAchievement");
		game.SendMessage("ShowAchievement");
		// The trailing newline makes sure that no fifth achievement follows the fourth.
		Assert.Equal(1, Count("unlocked: YOUR_ACHIEVEMENT_ID_1, YOUR_ACHIEVEMENT_ID_2, YOUR_ACHIEVEMENT_ID_3, YOUR_ACHIEVEMENT_ID_4\n"));
	}

	[Fact]
	public void AfterRoundReportsOnlyForLevelResultWhenSignedIn() {
		Scene<JGameService>();
		PlayerPrefs.SetInt("Score", 5);
		PlayerPrefs.SetInt("BestScore", 7);
		Application.loadedLevelName = "LevelResult";
		game.SendMessage("OnLevelWasLoaded", 0);
		game.SendMessage("SignIn");
		Application.loadedLevelName = "Menu";
		game.SendMessage("OnLevelWasLoaded", 0);
		Application.loadedLevelName = "LevelResult";
		game.SendMessage("OnLevelWasLoaded", 0);
		// Gives methods scheduled through the stub's Invoke, which sleep on their own threads,
		// time to write before the output is compared.
		Thread.Sleep(2500);
		Assert.Equal("Play Games: progress 100 on YOUR_ACHIEVEMENT_ID_1\nPlay Games: score 7 on YOUR_LEADERBOARD_ID\n", output.ToString());
	}

	[Fact]
	public void EachAdMessageReachesItsOwnAd() {
		JAdsHandler ads = Scene<JAdsHandler>();
		ads.bigAds = new GameObject();
		ads.bigAds.AddComponent<AdUnit>().adName = "interstitial";
		ads.bannerAd = new GameObject();
		ads.bannerAd.AddComponent<AdUnit>().adName = "banner";
		game.SendMessage("ShowCBigAds");
		Assert.Equal("Showing the interstitial ad\nShowing\n", output.ToString());
		game.SendMessage("ShowCBannerAds");
		Assert.Equal("Showing the interstitial ad\nShowing\nShowing the banner ad\n", output.ToString());
	}
}
