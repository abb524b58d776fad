// The start: does the engine's part. It builds the scene, runs Awake and Start, then sends each line
// read from standard input to the game object, as the game's buttons and level loads do.
using System;
using System.Threading;
using UnityEngine;

GameObject game = new GameObject();
game.AddComponent<FbShare>();
game.AddComponent<JGameService>();
JAdsHandler ads = game.AddComponent<JAdsHandler>();
ads.bigAds = new GameObject();
ads.bigAds.AddComponent<AdUnit>().adName = "interstitial";
ads.bannerAd = new GameObject();
ads.bannerAd.AddComponent<AdUnit>().adName = "banner";
game.SendMessage("Awake");
game.SendMessage("Start");

string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) {
		continue;
	}
	if (words[0] == "score") {
		PlayerPrefs.SetInt("Score", int.Parse(words[1]));
		PlayerPrefs.SetInt("BestScore", int.Parse(words[2]));
	} else if (words[0] == "level") {
		Application.loadedLevelName = words[1];
		game.SendMessage("OnLevelWasLoaded", 0);
	} else {
		game.SendMessage(words[0]);
	}
}
Thread.Sleep(2000);
