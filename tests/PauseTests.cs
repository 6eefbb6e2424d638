using UnityEngine;
using Xunit;

public class PauseTests : SceneTest
{
	[Fact]
	public void PauseFreezesCloudsAndPlayerAndASecondPressResumes ()
	{
		Program.Run ("Button_play");
		Program.Run ("TouchHoldandthenrelease");
		Host.mouse = true;
		Program.Run ("wait 0.5");
		Host.mouse = false;
		Host.Step ();
		var player = gm._playerController.transform;
		var cloud = CloudManagement._instance_CloudMangement.cloudList [0].transform;
		Program.Run ("Button_pause");
		Vector3 playerAt = player.position, cloudAt = cloud.position;
		Program.Run ("wait 1");
		Assert.Equal (playerAt, player.position);
		Assert.Equal (cloudAt, cloud.position);
		Program.Run ("Button_pause");
		Program.Run ("wait 0.1");
		Assert.NotEqual (playerAt, player.position);
		Assert.NotEqual (cloudAt.x, cloud.position.x);
	}
}
