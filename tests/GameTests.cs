using UnityEngine;
using Xunit;

// Each test starts a new game through the example's host and plays it as a player would.
public class GameTests {

	static void Play (params string[] moves) {
		Host.NewGame ();
		foreach (var move in moves)
			Host.Move (move);
	}

	[Fact]
	public void MainMenuGarageLoadsTheGarageWithCar1Shown () {
		Play ("click MainMenu Garage", "frame");
		Assert.True (Host.Get ("SelectCar").activeSelf);
		Assert.True (Host.Get ("Car1").activeSelf);
		Assert.False (Host.Get ("Car2").activeSelf);
	}
}
