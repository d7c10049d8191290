/*
 * Checks the game state controller's switching and clip playback, the menu's order of Init and
 * Exit, pose toggling by button, and tag-based switching. Objects whose fields matter are built
 * inactive and activated after setup, and keys and buttons are pressed through Host.Frame.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

// Tests of game state, menu, pose and tag switch.
public class StateTests : Scene {
	/// <summary>
	/// Index 0 is set privately before activation. The first frame shows Title, hides Play and
	/// reports viewer -1 with no viewers; "Missing" changes nothing, and BackController returns
	/// from Title to Play.
	/// </summary>
	[Fact]
	public void StateShowsTheSerializedControllerAndSwitchesByName() {
		GameObject title = new GameObject("Title"), play = new GameObject("Play");
		Recorder playLog = play.AddComponent<Recorder>();
		GameObject state = Inactive("State");
		GameStateController controller = state.AddComponent<GameStateController>();
		Recorder stateLog = state.AddComponent<Recorder>();
		controller.controllerGroup = new GameObject[] { title, play };
		controller.viewerGroup = new GameObject[0];
		Serialize(controller, "_controllerIndex", 0);
		state.SetActive(true);

		Host.Frame();
		Assert.True(title.activeSelf);
		Assert.False(play.activeSelf);
		Assert.Same(controller, GameStateController.GetController());
		controller.SetController("Play");
		Assert.False(title.activeSelf);
		controller.SetController("Missing");
		controller.SetController("Title");
		controller.BackController();

		Assert.False(title.activeSelf);
		Assert.Equal(new[] { "Play OnEnable", "Play OnDisable", "Play OnEnable", "Play OnDisable", "Play OnEnable" }, playLog.log);
		Assert.Equal(new[] { "State OnEnable", "State ChangeController 0", "State ChangeViewer -1", "State ChangeController 1", "State ChangeController 0", "State ChangeController 1" }, stateLog.log);
	}

	/// <summary>
	/// The clip starts at time 0; frames bring time to 0.02, 0.04 and 0.06, and only at 0.06 has
	/// the 0.05 clip ended, so three frames pass.
	/// </summary>
	[Fact]
	public void PlayYieldsUntilTheClipHasPlayedOnce() {
		GameStateController controller = new GameObject("State").AddComponent<GameStateController>();
		controller.controllerGroup = controller.viewerGroup = new GameObject[0];
		controller.animation["Open"].length = 0.05f;

		IEnumerator play = controller.Play("Open");
		int frames = 0;
		while (play.MoveNext()) {
			Host.Frame();
			frames++;
		}

		Assert.Equal(3, frames);
	}

	/// <summary>
	/// Every recorder shares one log, so the order across entries shows. 1.6 rounds to entry 2 (C)
	/// at activation; 0.4 rounds to 0, and in the UpArrow frame A is inited before C exits and
	/// before A gets Up; disabling exits A.
	/// </summary>
	[Fact]
	public void MenuInitsTheRoundedEntryBeforeExitingTheOldOne() {
		GameObject[] entries = { new GameObject("A"), new GameObject("B"), new GameObject("C") };
		Recorder[] recorders = Array.ConvertAll(entries, entry => entry.AddComponent<Recorder>());
		foreach (Recorder recorder in recorders) {
			recorder.log = recorders[0].log;
		}
		recorders[0].log.Clear();
		GameObject menuObject = Inactive("Menu");
		MenuController menu = menuObject.AddComponent<MenuController>();
		menu.controllers = entries;
		menu.controll = 1.6f;
		menuObject.SetActive(true);

		menu.controll = 0.4f;
		Host.Frame(KeyCode.UpArrow);
		Host.Frame(KeyCode.Escape);
		menu.enabled = false;

		Assert.Equal(new[] { "C Init", "A Init", "C Exit", "A Up", "A Cancel", "A Exit" }, recorders[0].log);
	}

	/// <summary>
	/// One press flips each listed behaviour; the frame without a press changes nothing.
	/// </summary>
	[Fact]
	public void PoseFlipsItsBehavioursOnEachPress() {
		GameObject body = new GameObject("Body");
		Recorder on = body.AddComponent<Recorder>(), off = body.AddComponent<Recorder>();
		off.enabled = false;
		GameObject poseObject = Inactive("Pose");
		PoseController pose = poseObject.AddComponent<PoseController>();
		pose.monoBehaviours = new Behaviour[] { on, off };
		pose.button = "Fire1";
		poseObject.SetActive(true);

		Host.Frame("Fire1");
		Host.Frame();

		Assert.False(on.enabled);
		Assert.True(off.enabled);
	}

	/// <summary>
	/// Activation enables behaviours on active objects tagged positive and disables those tagged
	/// negative; Hidden is inactive and untouched. Disabling the synchroizer reverses both.
	/// </summary>
	[Fact]
	public void SynchroizerSwitchesBehavioursOfActiveTaggedObjects() {
		GameObject positive = Inactive("Positive", "On"), negative = Inactive("Negative", "Off"), hidden = Inactive("Hidden", "On");
		Recorder onTag = positive.AddComponent<Recorder>(), offTag = negative.AddComponent<Recorder>(), inactive = hidden.AddComponent<Recorder>();
		onTag.enabled = inactive.enabled = false;
		positive.SetActive(true);
		negative.SetActive(true);
		GameObject syncObject = Inactive("Sync");
		GameSynchroizer sync = syncObject.AddComponent<GameSynchroizer>();
		sync.positiveTags = new[] { "On" };
		sync.negativeTags = new[] { "Off" };

		syncObject.SetActive(true);
		Assert.True(onTag.enabled);
		Assert.False(offTag.enabled);
		Assert.False(inactive.enabled);
		sync.enabled = false;
		Assert.False(onTag.enabled);
		Assert.True(offTag.enabled);
	}
}
