// The start: loads level 0, then reads typed commands, one a line on standard input (a button
// name, `hold S`, `wait S`, `offline`, `online`), and prints a status line after each.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Scene.Load ();
		for (string line; (line = Console.ReadLine ()) != null;)
		{
			Run (line.Trim ());
			Console.WriteLine (Scene.Status ());
		}
	}

	public static void Run (string line)
	{
		var words = line.Split (' ');
		float seconds = words.Length > 1 ? float.Parse (words [1], CultureInfo.InvariantCulture) : 0;
		var gm = GameManger._instance_Gamemanger;
		if (words [0] == "hold")
		{
			// Touch, hold, release, then run until the player rests or the run ends.
			Host.mouse = true;
			Wait (seconds);
			Host.mouse = false;
			var body = gm._playerController.GetComponent<Rigidbody2D> ();
			for (int i = 0; i < 1000; i++)
			{
				Host.Step ();
				if (!gm.isGameStart || body.velocity.x == 0 && body.velocity.y == 0)
					break;
			}
		}
		else if (words [0] == "wait")
			Wait (seconds);
		else if (line == "offline" || line == "online")
			Application.internetReachability = line == "offline" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
		else
		{
			gm.GetComponent<GUIControl> ().ActionButton (line);
			Host.Step ();
		}
	}

	static void Wait (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / Time.fixedDeltaTime); i++)
			Host.Step ();
	}
}
