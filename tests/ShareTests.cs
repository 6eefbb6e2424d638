/*
 * Drives the share button with the SDK's init and login flags set by hand and checks which calls
 * it prints. It also checks how the reply handler picks its message from an error, text or texture
 * result.
 */
using UnityEngine;
using Xunit;

public class ShareTests : SceneTest
{
	/// <summary>
	/// Exposes the base class's protected callback and the last stored response, so replies can be
	/// fed and read directly.
	/// </summary>
	class Probe : FB_Custom
	{
		public string Reply (FBResult result) { Callback (result); return lastResponse; }
		public string Last { get { return lastResponse; } }
	}

	/// <summary>
	/// Runs the share button command and returns only what it printed meanwhile.
	/// </summary>
	static string Share () { return Printed (() => Program.Run ("Button_facebook")); }

	[Fact]
	public void OfflineShowsTheNoticeForHalfASecond ()
	{
		Program.Run ("offline");
		// With no connection, no SDK call may be printed, and the notice shows for half a second.
		Assert.DoesNotContain ("FB.", Share ());
		Assert.True (gm.fbCustomScript.nointernetExt.activeSelf);
		Program.Run ("wait 0.5");
		Assert.False (gm.fbCustomScript.nointernetExt.activeSelf);
	}

	[Fact]
	public void TheTapOnlyInitializesAnUninitializedSdk ()
	{
		// With both flags cleared, a tap must only initialize, with no login or feed.
		FB.IsInitialized = FB.IsLoggedIn = false;
		string printed = Share ();
		Assert.True (FB.IsInitialized);
		Assert.DoesNotContain ("FB.Login", printed);
		Assert.DoesNotContain ("FB.Feed", printed);
	}

	[Fact]
	public void LoggedOutLogsInThenPostsTheBestAndLoggedInPostsAtOnce ()
	{
		// The best score is read from the stored high score key.
		PlayerPrefs.SetInt ("high_scoreKey", 5);
		FB.IsLoggedIn = false;
		string printed = Share ();
		Assert.Contains ("FB.Login", printed);
		Assert.Contains ("best score 5", printed);
		printed = Share ();
		Assert.DoesNotContain ("FB.Login", printed);
		Assert.Contains ("best score 5", printed);
	}

	[Fact]
	public void TheReplyIsReadErrorThenTextThenTexture ()
	{
		var probe = new Probe ();
		// An error wins over text and texture. Text wins over texture, a null text with a texture
		// gives the texture message, and empty text gives the empty reply.
		Assert.Equal ("Error Response:\ne", probe.Reply (new FBResult ("t") { Error = "e", Texture = new Texture2D () }));
		Assert.Equal ("Success Response:\nt", probe.Reply (new FBResult ("t") { Texture = new Texture2D () }));
		Assert.Equal ("Success Response: texture\n", probe.Reply (new FBResult (null) { Texture = new Texture2D () }));
		Assert.Equal ("Empty Response\n", probe.Reply (new FBResult (string.Empty)));
		// Logging the app event prints the call and stores its success reply as the last response.
		Assert.Contains ("LogEvent fb_mobile_achievement_unlocked", Printed (probe.CallAppEventLogEvent));
		Assert.StartsWith ("Success Response:\nYou may see results", probe.Last);
	}
}
