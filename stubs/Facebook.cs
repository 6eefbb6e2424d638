// Stand-in for the Facebook SDK (FB, FBResult, Facebook.MiniJSON): not Facebook's code, only the
// members that FB_Custom calls. It initializes, logs in and posts at once, and prints what it posts.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.MiniJSON { }

public static class FB
{
	public static bool IsInitialized, IsLoggedIn;
	public static string AppId = "0";

	public static void Init (Action onInitComplete, Action<bool> onHideUnity)
	{
		IsInitialized = true;
		onInitComplete ();
	}

	public static void Login (string scope, Action<FBResult> callback)
	{
		Debug.Log ("FB.Login");
		IsLoggedIn = true;
		callback (new FBResult (string.Empty));
	}

	public static void Feed (string toId, string link, string linkName, string linkCaption, string linkDescription, string picture,
		string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, Action<FBResult> callback)
	{
		Debug.Log ("FB.Feed " + link + " " + linkName);
		callback (new FBResult (linkName));
	}

	public static class AppEvents
	{
		public static void LogEvent (string logEvent, float? valueToSum, Dictionary<string, object> parameters)
		{
			Debug.Log ("FB.AppEvents.LogEvent " + logEvent);
		}
	}
}

public class FBResult
{
	public string Text, Error;
	public Texture2D Texture;
	public FBResult (string text) { Text = text; }
}
