/*
 * Posts a score message to the Facebook feed through the Facebook SDK. Start calls FB.Init, and
 * FB_Login, which a button triggers, checks connectivity first. When offline, FB_Login shows a
 * notice for half a second. When the SDK is not yet initialized, it only re-runs initialization.
 * Otherwise it posts at once if the user is logged in, or logs in and posts from LoginCallback on
 * success. PostMessage fills the public feed fields, and CallFBFeed passes them to FB.Feed, whose
 * result lands in lastResponse through Callback.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Facebook.MiniJSON;
using UnityEngine;

public class FB_Custom : MonoBehaviour {

	public GameObject nointernetExt;
	protected string status = "Ready";
	protected string lastResponse = string.Empty;
	protected Texture2D lastResponseTexture;

	public string FeedToId = string.Empty;
	public string FeedLink = string.Empty;
	public string FeedLinkName = string.Empty;
	public string FeedLinkCaption = string.Empty;
	public string FeedLinkDescription = string.Empty;
	public string FeedPicture = string.Empty;
	public string FeedMediaSource = string.Empty;
	public string FeedActionName = string.Empty;
	public string FeedActionLink = string.Empty;
	public string FeedReference = string.Empty;
	public bool IncludeFeedProperties = false;
	private Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]>();

	void Start(){
		CallFBInit ();
	}

	void CallFBInit()
	{
		FB.Init(OnInitComplete, OnHideUnity);
	}


	void OnInitComplete()
	{
		Debug.Log ("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
	}

	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}		

	public void FB_Login()
	{
		// Only carrier data or a local network counts as online; any other reachability value goes
		// to the notice branch.
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
		    	Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) 
		{
			Debug.Log("IS Internet "+Application.internetReachability);

			if(FB.IsInitialized)
			{
				CallFBLogin();
			}
			else
			{
				// This press only starts initialization, so the user has to press again once it
				// completes to log in.
				CallFBInit();
			}
		} 
		else 
		{			
			nointernetExt.gameObject.SetActive (true);

			StartCoroutine (InternetTextFalse ());
		}
	}

	IEnumerator InternetTextFalse()
	{
		// WaitForSeconds uses scaled time, so the notice stays up for as long as Time.timeScale is
		// 0.
		yield return new WaitForSeconds (0.5f);
		nointernetExt.gameObject.SetActive (false);
	}
		
	void CallFBLogin()
	{
		if (FB.IsLoggedIn) {
			PostMessage ();
		} else {
			// The empty string requests no extra permission scopes.
			FB.Login (string.Empty, LoginCallback);
		}
	}

	void PostMessage()
	{
		FeedToId = string.Empty;

		FeedLink = "https://www.google.co.in/";
					


		// PlayerPrefs.GetInt returns 0 when the key is absent.
		FeedLinkName = "I just played an awesome game called Ms Ninja Leaps" 
						+ " and my best score "+PlayerPrefs.GetInt("high_scoreKey");
		
		FeedLinkCaption = "Ms Ninja Leaps";
		
		FeedLinkDescription = string.Empty;
		
		FeedPicture = "http://i66.tinypic.com/2hfhzc7.jpg";
		
		FeedMediaSource = string.Empty;
		FeedActionName = string.Empty;
		FeedActionLink = string.Empty;
		FeedReference = string.Empty;
			
		// An exception thrown while calling FB.Feed is turned into the status text instead of
		// propagating to the button handler.
		try 
		{
			CallFBFeed();
			status = "Feed dialog called";
		} catch (Exception e) 
		{
			status =  e.Message;
		}
	}

	void CallFBFeed()
	{
		Dictionary<string, string[]> feedProperties = null;
	
		// When IncludeFeedProperties is false, null is passed, and the FeedProperties dictionary
		// is ignored.
		if (IncludeFeedProperties) 
		{
			feedProperties = FeedProperties;
		}

		FB.Feed (
							FeedToId,
							FeedLink,
							FeedLinkName,
							FeedLinkCaption,
							FeedLinkDescription,
							FeedPicture,
							FeedMediaSource,
							FeedActionName,
							FeedActionLink,
							FeedReference,
							feedProperties,
							Callback
						);
	}

	void LoginCallback(FBResult result) 
	{
		// This checks only for null, so an empty error string still counts as an error here,
		// unlike in Callback.
		if (result.Error != null)
			lastResponse = "Error Response:\n" + result.Error;
		else if (!FB.IsLoggedIn) 
		{
			lastResponse = "Login cancelled by Player";
		} 
		else 
		{
			lastResponse = "Login was successful!";

			PostMessage ();
		}

		Debug.Log ("Laterespomse :: " + lastResponse);
	}

	public void CallAppEventLogEvent()
	{
		var eventName = "fb_mobile_achievement_unlocked";
		float? sumOfPrices = null;
		var parameters = new Dictionary<string, object>();

		parameters.Add("fb_description", "Clicked 'Log AppEvent' button");
		FB.AppEvents.LogEvent(eventName, sumOfPrices, parameters);			

		// The result is built locally and passed straight to Callback, so lastResponse holds this
		// fixed text rather than a server reply.
		Callback(new FBResult("You may see results showing up at https://www.facebook.com/insights/" +  FB.AppId + "?section=AppEvents"));

	}



	/// <summary>
	/// Checks the error first, then the text, then the texture. The texture is cleared up front so
	/// that a texture from an earlier call never survives a non-texture result.
	/// </summary>
	protected void Callback(FBResult result) 
	{
		lastResponseTexture = null;
		
		if (!String.IsNullOrEmpty(result.Error))
			lastResponse = "Error Response:\n" + result.Error;
		else if (!String.IsNullOrEmpty(result.Text))
			lastResponse = "Success Response:\n" + result.Text;
		else if (result.Texture != null) 
		{
			lastResponseTexture = result.Texture;
			lastResponse = "Success Response: texture\n";
		} 
		else
			lastResponse = "Empty Response\n";
	}
	
}
