using UnityEngine;
using Xunit;

public class MissionTests : Play
{
	[Fact]
	public void S1_ThePlayerRunsTowardMinusXThreeASecond()
	{
		StartMission();
		float x = GameObject.Find("player").transform.position.x;
		Run("wait 1");
		Assert.Equal(-3, GameObject.Find("player").transform.position.x - x, 2);
		Assert.Contains("level 0 menu", Run("key escape", "show"));
	}
}
