using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts on a fresh first launch of the example's scene.
public abstract class SceneTest
{
	protected GameManger gm;

	protected SceneTest ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Scene.Load ();
		gm = GameManger._instance_Gamemanger;
	}

	// What the game prints while it acts.
	protected static string Printed (Action act)
	{
		var was = Console.Out;
		var printed = new StringWriter ();
		Console.SetOut (printed);
		try { act (); } finally { Console.SetOut (was); }
		return printed.ToString ();
	}
}
