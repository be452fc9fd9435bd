using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void M1_PlayOpensTheStageSelectAndBackReturns()
	{
		Start();
		string main = Run("show");
		Assert.Contains("button 0 175 200 120 playB", main);
		Assert.DoesNotContain("label 381 372 120 128 x 0", main);
		string stages = Run("click 80 200", "wait 0.02", "show");
		Assert.Contains("button 66 137 40 40 1", stages);
		Assert.Contains("label 381 372 120 128 x 0", stages);
		Assert.Contains("object hands (0.00, 0.00, 0.00) texture appear", stages);
		Assert.Contains("object mascot (0.00, 0.00, 0.00) texture jumper", stages);
		Assert.Contains("button 0 175 200 120 playB", Run("click 10 400", "wait 0.02", "show"));
	}
}
