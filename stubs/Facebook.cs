// Stand-in for Facebook's SDK for Unity: the login and feed dialogs are asked and shown on the console,
// and the posts are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FBResult {
	public string Error;
	public string Text;
	public Texture2D Texture;
}

public class FB {
	public static bool IsLoggedIn;
	static List<string> posts = new List<string>();

	public static void Init(Action onInitComplete, Action<bool> onHideUnity) {
		onInitComplete();
	}

	public static void Login(string scope, Action<FBResult> callback) {
		Console.WriteLine("Facebook login asks for " + scope + ". Allow? (y/n)");
		IsLoggedIn = Console.ReadLine() == "y";
		callback(new FBResult());
	}

	public static void Logout() {
		IsLoggedIn = false;
	}

	public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture,
			string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties,
			Action<FBResult> callback) {
		string post = string.Join("\n", link, linkName, linkCaption, linkDescription, picture);
		posts.Add(post);
		Console.WriteLine("Posted to the feed:\n" + post);
		callback(new FBResult { Text = posts.Count.ToString() });
	}
}
