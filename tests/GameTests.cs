/*
 * Each case builds the scene, runs its commands split on '|', repeating the whole list times
 * times, and checks that the status line contains the expected part; for example, 31 fires end
 * with bullets 0 and holes 30.
 */
using Xunit;

public class GameTests
{
	[Theory]
	[InlineData("look 0 -1 0|wait 0.9", "walking True")]
	[InlineData("look 0 -1 0|wait 1.1", "walking False")]
	[InlineData("look 0 -1 0|look 0 0 1|wait 1", "at (0, 0, 3), walking True, footsteps True")]
	[InlineData("move 0.5 0|wait 1", "at (0.75, 0, 0), walking False, footsteps False")]
	[InlineData("fire", "bullets 29, holes 1")]
	[InlineData("fire|wait 0.06", "flash True")]
	[InlineData("look 0 1 0|fire", "bullets 29, holes 0")]
	[InlineData("fire", "bullets 0, holes 30", 31)]
	[InlineData("fire|wait 7.9", "holes 1")]
	[InlineData("fire|wait 8.1", "holes 0")]
	public void CommandsLeadToStatus(string commands, string status, int times = 1)
	{
		Program.Build();
		for (int time = 0; time < times; time++)
			foreach (var command in commands.Split('|'))
				Program.Run(command);
		Assert.Contains(status, Program.Status());
	}
}
