/*
 * Checks level loading: additive loads in order, a back history that keeps its first level, one
 * surviving UniqueObject, and a TimeLimiter that destroys its object.
 */
using UnityEngine;
using Xunit;

// Tests of additive levels, level history, one of a kind, lifetime.
public class LevelTests : Scene {
	/// <summary>
	/// Activation alone triggers the loads; Printed catches the stub's output.
	/// </summary>
	[Fact]
	public void AdditionAsksForEachLevelAdditively() {
		string printed = Printed(() => {
			GameObject loader = Inactive("Loader");
			loader.AddComponent<LevelAddtion>().levels = new[] { "Sky", "Hud" };
			loader.SetActive(true);
		});
		Assert.Equal("LoadLevelAdditive Sky\nLoadLevelAdditive Hud\n", printed);
	}

	/// <summary>
	/// The frame runs the returner's Start while Title is loaded; Back from Stage reaches Title,
	/// and further Backs stay there.
	/// </summary>
	[Fact]
	public void ReturnerGoesBackButNeverDropsTheFirstLevel() {
		Application.LoadLevel("Title");
		GameObject keeper = Inactive("Keeper");
		LevelReturner returner = keeper.AddComponent<LevelReturner>();
		returner.sendTo = keeper;
		keeper.SetActive(true);
		Host.Frame();
		Application.LoadLevel("Stage");

		returner.Back();
		Assert.Equal("Title", Application.loadedLevelName);
		returner.Back();
		Application.LoadLevel("Shop");
		returner.Back();

		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Same(returner, LevelReturner.GetLoader());
	}

	/// <summary>
	/// The second UniqueObject removes itself, and only the first survives LoadLevel; the plain
	/// object is destroyed and so inactive.
	/// </summary>
	[Fact]
	public void SecondUniqueObjectDestroysItselfAndTheFirstSurvivesLoading() {
		UniqueObject first = new GameObject("First").AddComponent<UniqueObject>();
		new GameObject("Second").AddComponent<UniqueObject>();
		GameObject plain = new GameObject("Plain");

		Application.LoadLevel("Next");

		Assert.Same(first, Assert.Single(Object.FindObjectsOfType(typeof(UniqueObject))));
		Assert.False(plain.activeSelf);
	}

	/// <summary>
	/// The first frame passes while inactive. After activation one 0.02 step reads 0.4 of 0.05; the
	/// next frame keeps it alive, the one after destroys it.
	/// </summary>
	[Fact]
	public void LimiterDestroysItsObjectOnceItsTimeHasPassed() {
		GameObject shot = Inactive("Shot");
		TimeLimiter limiter = shot.AddComponent<TimeLimiter>();
		limiter.living = 0.05f;
		Host.Frame();
		shot.SetActive(true);

		Host.Frame();
		Assert.Equal(0.4f, limiter.GetPercent(), 3);
		Host.Frame();
		Assert.True(shot.activeSelf);
		Host.Frame();

		Assert.Null(Object.FindObjectOfType(typeof(TimeLimiter)));
	}
}
