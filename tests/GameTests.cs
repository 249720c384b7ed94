/*
 * Tests play the game through Host.NewGame and Host.Move, then check objects found with Host.Get,
 * which also finds inactive ones, along with static fields of the scripts and the engine. A click
 * that loads a scene only queues the load, so a frame move must follow before the new scene's
 * objects exist.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test starts a new game through the example's host and plays it as a player would.
public class GameTests {

	/// <summary>
	/// NewGame clears every kept flag and loads MainMenu, so each call starts from a fresh menu;
	/// the results of the moves are ignored.
	/// </summary>
	static void Play (params string[] moves) {
		Host.NewGame ();
		foreach (var move in moves)
			Host.Move (move);
	}

	static GameObject Get (string name) {
		return Host.Get (name);
	}

	/// <summary>
	/// Goes from the menu through the drive menu into Scene1, where FreeRoamLogic runs.
	/// </summary>
	static readonly string[] ToScene1 = { "click MainMenu Drive", "frame", "click DriveMenu FreeRoam", "frame" };

	[Fact]
	public void MainMenuLoadsDriveAndGarageAndQuits () {
		Play ("click MainMenu Drive", "frame");
		Assert.True (Get ("DriveMenu"));
		Play ("click MainMenu Garage", "frame");
		Assert.True (Get ("SelectCar"));
		Assert.True (Get ("Car1").activeSelf);
		Assert.False (Get ("Car2").activeSelf);
		Play ();
		// False means over was set, and only Host's quitting handler sets it.
		Assert.False (Host.Move ("click MainMenu Quit"));
	}

	[Fact]
	public void GaragePicksTurnsAndSelectsTheCar () {
		Play ("click MainMenu Garage", "frame", "click SelectCar Next", "frame");
		Assert.True (Get ("Car2").activeSelf);
		Assert.False (Get ("Car1").activeSelf);
		Assert.Equal ("Car2", CarSelected.carSelected);
		Assert.Equal (2f, Get ("Car2").transform.eulerAngles.y);
		Host.Move ("click SelectCar Previous");
		Host.Move ("frame");
		Assert.True (Get ("Car1").activeSelf);
		Assert.False (Get ("Car2").activeSelf);
		Assert.Equal ("Car1", CarSelected.carSelected);
		Assert.Equal (4f, Get ("Car1").transform.eulerAngles.y);
		Host.Move ("click SelectCar Select");
		Host.Move ("frame");
		Assert.True (Get ("DriveMenu"));
	}

	[Fact]
	public void DriveMenuShowsLoadingThenLoadsOnTheNextFrame () {
		Play ("click MainMenu Drive", "frame", "click DriveMenu CheckPoint");
		Assert.True (Get ("Loading").activeSelf);
		// Get also sees inactive objects, so null here means the scene has not been built yet.
		Assert.Null (Get ("CheckPoint"));
		Host.Move ("frame");
		Assert.True (Get ("CheckPoint"));
		Play ("click MainMenu Drive", "frame", "click DriveMenu Home", "frame");
		Assert.True (Get ("MainMenu"));
		Assert.Null (Get ("DriveMenu"));
	}

	[Fact]
	public void DrivingScenesShowTheChosenCar () {
		Play ("click MainMenu Garage", "frame", "click SelectCar Next", "frame", "click SelectCar Select", "frame", "click DriveMenu FreeRoam", "frame");
		Assert.True (Get ("Car2").activeSelf && Get ("CameraCar2").activeSelf);
		Assert.False (Get ("Car1").activeSelf || Get ("CameraCar1").activeSelf);
		Assert.Same (Get ("Car2").GetComponent<RCC_CarControllerV3> (), RCC_DashboardInputs.currentCarController);
		Play ("click MainMenu Drive", "frame", "click DriveMenu Traffic", "frame");
		Assert.True (Get ("Car1").activeSelf);
		Assert.Same (Get ("Car1").GetComponent<RCC_CarControllerV3> (), RCC_DashboardInputs.currentCarController);
		Assert.False (Get ("Car2").activeSelf);
	}

	[Fact]
	public void CameraButtonCyclesCamerasThenDashboard () {
		Play (ToScene1);
		// Three clicks step through: both cameras on, then dashboard and wheel shown, then all
		// off.
		Host.Move ("click CameraButton ChangeCam");
		Assert.True (Get ("Camera1").GetComponent<Camera> ().enabled && Get ("Camera2").GetComponent<Camera> ().enabled);
		Assert.False (Get ("DashBoard").activeSelf);
		Host.Move ("click CameraButton ChangeCam");
		Assert.True (Get ("DashBoard").activeSelf && Get ("Steerin Wheel").activeSelf);
		Host.Move ("click CameraButton ChangeCam");
		Assert.False (Get ("Camera1").GetComponent<Camera> ().enabled || Get ("Camera2").GetComponent<Camera> ().enabled);
		Assert.False (Get ("DashBoard").activeSelf || Get ("Steerin Wheel").activeSelf);
	}

	[Fact]
	public void DashboardWheelFollowsTheOnScreenWheelWhileShown () {
		Play (ToScene1);
		Host.Move ("turn Steering Wheel 30");
		Host.Move ("frame");
		// The on-screen wheel is at 30, but this one stays at 0 until two clicks show the
		// dashboard and a frame runs its script.
		Assert.Equal (0f, Get ("Steerin Wheel").transform.eulerAngles.z);
		Host.Move ("click CameraButton ChangeCam");
		Host.Move ("click CameraButton ChangeCam");
		Host.Move ("frame");
		Assert.Equal (30f, Get ("Steerin Wheel").transform.eulerAngles.z);
	}

	[Fact]
	public void PauseOpensAndResumeCloses () {
		Play (ToScene1);
		Host.Move ("click Pause Show");
		Assert.True (Get ("Panel").activeSelf && Get ("Options Menu").activeSelf);
		Host.Move ("click Pause Show");
		Assert.False (Get ("Panel").activeSelf || Get ("Options Menu").activeSelf);
		Host.Move ("click Pause Show");
		Host.Move ("frame");
		// Set by hand to check that Resume restores 1, whatever Show did to the time scale.
		Time.timeScale = 0f;
		Host.Move ("click Panel Resume");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Get ("Panel").activeSelf || Get ("Options Menu").activeSelf);
	}

	[Fact]
	public void OffRoadMovesBothCarsToTheRespawner () {
		Play (ToScene1);
		// Sends OnTriggerEnter to OffRoad with the active car's collider, yet both cars are
		// expected to move.
		Host.Move ("enter OffRoad");
		var respawner = Get ("CarRespawner").transform;
		foreach (var car in new[] { "Car1", "Car2" }) {
			Assert.Equal (respawner.position, Get (car).transform.position);
			Assert.Equal (respawner.eulerAngles, Get (car).transform.eulerAngles);
		}
	}

	[Fact]
	public void CheckpointRaceRunsFromP1ToTheWin () {
		Play ("click MainMenu Drive", "frame", "click DriveMenu CheckPoint", "frame");
		var trigger = Get ("CheckPoint");
		var pointer = Get ("Pointer");
		Assert.Equal (Get ("P1").transform.position, trigger.transform.position);
		// The pointer sits at the origin and looks at P1 at (100 sin 10°, 0, 100 cos 10°), so its
		// y angle is Atan2(dx, dz) = 10 degrees, checked to 3 decimals.
		Assert.Equal (10f, pointer.transform.eulerAngles.y, 3);
		Host.Move ("enter CheckPoint");
		Host.Move ("frame");
		Assert.Equal (Get ("P2").transform.position, trigger.transform.position);
		Assert.Equal (20f, pointer.transform.eulerAngles.y, 3);
		// Thirty-four more enters, with no frame between them, step the trigger from P2 to P36.
		for (var i = 2; i < 36; i++)
			Host.Move ("enter CheckPoint");
		Assert.Equal (Get ("P36").transform.position, trigger.transform.position);
		Assert.Equal ("", Get ("Won").GetComponent<Text> ().text);
		Host.Move ("enter CheckPoint");
		Host.Move ("frame");
		Assert.Equal ("You Win!", Get ("Won").GetComponent<Text> ().text);
		Assert.False (trigger.GetComponent<Renderer> ().enabled || pointer.activeSelf);
		Assert.True (Get ("BackWinLose").activeSelf && Get ("LoosePanel").activeSelf);
		var time = Get ("TimeText").GetComponent<Text> ();
		Assert.Equal ("REMAINING TIME : 4.00", time.text);
		Assert.Equal (Color.red, time.color);
		Host.Move ("click CheckPoint PlayMore");
		Host.Move ("frame");
		// The reload destroyed the old trigger, while Get finds the new one back at P1.
		Assert.False (trigger);
		Assert.Equal (Get ("P1").transform.position, Get ("CheckPoint").transform.position);
	}

	[Fact]
	public void AdsManagerOutlivesASceneLoad () {
		Play ();
		var ads = Get ("AdsManager");
		var menu = Get ("MainMenu");
		Host.Move ("click MainMenu Garage");
		Host.Move ("frame");
		Assert.Same (ads, GameObject.Find ("AdsManager"));
		// The old menu is marked destroyed, so it tests false, and it is gone from the object
		// list, so Get gives null; the ads object was kept through the load.
		Assert.False (menu);
		Assert.Null (Get ("MainMenu"));
	}
}
