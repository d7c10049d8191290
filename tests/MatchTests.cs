/*
 * Checks teams and the Survival rule: how a team sums health and counts as alive, when each
 * Priority ends the match, and how teams are ranked, joined and dropped. Rule builds an inactive
 * rule object with a Recorder and activates it once its fields are set.
 */
using UnityEngine;
using Xunit;

// Tests of teams and match rules.
public class MatchTests : Scene {
	/// <summary>
	/// Each member is a separate object with max health 10.
	/// </summary>
	private static HealthController Member(int health) {
		HealthController member = new GameObject("Member").AddComponent<HealthController>();
		member.maxHealth = 10;
		member.health = health;
		return member;
	}

	private static Team Team(string name, int health) {
		Team team = new Team { name = name };
		team.JoinMember(Member(health));
		return team;
	}

	private static GameRuleController Rule(Priority who, params Team[] teams) {
		GameObject gameObject = Inactive("Rule");
		GameRuleController rule = gameObject.AddComponent<GameRuleController>();
		gameObject.AddComponent<Recorder>();
		rule.what = Match.Survival;
		rule.who = who;
		rule.teams = teams;
		gameObject.SetActive(true);
		return rule;
	}

	/// <summary>
	/// An empty team is alive only under liveAtAll. With members at 4 and 0 the sum is 4; liveAtAll
	/// then fails, while the other rule needs just one alive, until that member drops.
	/// </summary>
	[Fact]
	public void TeamSumsItsMembersAndLivesByItsRule() {
		Team team = new Team();
		Assert.False(team.live);
		team.liveAtAll = true;
		Assert.True(team.live);

		HealthController alive = Member(4);
		team.JoinMember(alive);
		team.JoinMember(Member(0));
		Assert.Equal(4f, team.sum);
		Assert.False(team.live);
		team.liveAtAll = false;
		Assert.True(team.live);
		team.DropMember(alive);
		Assert.False(team.live);
	}

	/// <summary>
	/// Blue starts at 0, so the first frame ends the match: Win for Red comes before Lose for Blue,
	/// and Red ranks 0.
	/// </summary>
	[Fact]
	public void LoseMatchEndsWithTheLastTeamStandingAsWinner() {
		Team red = Team("Red", 5), blue = Team("Blue", 0);
		GameRuleController rule = Rule(Priority.Lose, red, blue);
		Assert.Null(rule.winner);

		Host.Frame();

		Assert.False(rule.enabled);
		Assert.Same(red, rule.winner);
		Assert.Equal(new[] { "Rule OnEnable", "Rule Win Red", "Rule Lose Blue" }, rule.GetComponent<Recorder>().log);
		Assert.Equal(0, rule[red]);
		Assert.Equal(1, rule[blue]);
	}

	/// <summary>
	/// Under Win, one team alive out of two ends the match; both alive or none alive does not.
	/// </summary>
	[Theory]
	[InlineData(Priority.Win, 5, 5, false)]
	[InlineData(Priority.Win, 5, 0, true)]
	[InlineData(Priority.Win, 0, 0, false)]
	[InlineData(Priority.Lose, 5, 5, false)]
	public void SurvivalRulesEndTheMatch(Priority who, int red, int blue, bool ends) {
		GameRuleController rule = Rule(who, Team("Red", red), Team("Blue", blue));
		Host.Frame();
		Assert.Equal(!ends, rule.enabled);
	}

	/// <summary>
	/// With no teams the first frame ends the match with no winner.
	/// </summary>
	[Fact]
	public void MatchWithoutTeamsEndsAtOnce() {
		GameRuleController rule = Rule(Priority.Lose);
		Host.Frame();
		Assert.False(rule.enabled);
		Assert.Null(rule.winner);
	}

	/// <summary>
	/// Under Win the lower sum, 2, ranks ahead of 8.
	/// </summary>
	[Fact]
	public void WinRanksLowerSumsAheadAndTeamsJoinAndDrop() {
		Team low = Team("Low", 2), high = Team("High", 8);
		GameRuleController rule = Rule(Priority.Win);
		rule.JoinTeam(low);
		rule.JoinTeam(high);
		Assert.Equal(0, rule[low]);
		Assert.Equal(1, rule[high]);
		rule.DropTeam(low);
		Assert.Equal(new[] { high }, rule.teams);
	}
}
