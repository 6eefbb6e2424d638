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
}
