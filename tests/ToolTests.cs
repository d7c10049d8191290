/*
 * Tests for several game helpers: a story screen that scales its field rectangle to the screen
 * size, a descending score table, a weighted random picker, a character tokenizer and curve math.
 * Tests that change Screen size or the current culture put the old value back at the end. Static
 * ranking state is shared, so that test reads the table it builds itself.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Tests of story screen, ranking, weighted pick, tokens, curves.
public class ToolTests : Scene {
	[Fact]
	public void StoryScalesItsFieldFromTheDesignSize() {
		int width = Screen.width, height = Screen.height;
		// At 1280x960 the field (10, 20, 100, 50) is expected to come out doubled as (20, 40, 200,
		// 100), both for the texture label and for the text label.
		Screen.width = 1280;
		Screen.height = 960;
		GameObject storyObject = Inactive("Story");
		StoryManager story = storyObject.AddComponent<StoryManager>();
		storyObject.GetComponent<MenuController>().controllers = new[] { new GameObject("Page") };
		story.fieldRect = new Rect(10, 20, 100, 50);
		story.text = "Once";
		storyObject.SetActive(true);

		string printed = Printed(() => Host.Frame());
		Screen.width = width;
		Screen.height = height;

		Assert.Equal("GUI.Label texture none at (20, 40, 200, 100)\nGUI.Label \"Once\" at (20, 40, 200, 100)\n", printed);
	}

	[Fact]
	public void RankingKeepsADescendingTable() {
		Assert.Equal(0, RankingManager.AddScore(5));
		Assert.Equal(0, RankingManager.AddScore(7));
		Assert.Equal(1, RankingManager.AddScore(6));
		// A tie goes after the existing 5: [7, 6, 5] becomes [7, 6, 5, 5], so the return is 3.
		Assert.Equal(3, RankingManager.AddScore(5));
		// A score of 0 returns MAX_RANKINGS, while slot 4 still reads 0.
		Assert.Equal(RankingManager.MAX_RANKINGS, RankingManager.AddScore(0));
		Assert.Equal(new[] { 7f, 6f, 5f, 5f, 0f }, new[] { RankingManager.GetScore(0), RankingManager.GetScore(1), RankingManager.GetScore(2), RankingManager.GetScore(3), RankingManager.GetScore(4) });
	}

	[Fact]
	public void RandomPicksOnlyWeightedKeys() {
		RandomValue<string> values = new RandomValue<string>();
		Assert.Null(values.Randomize());
		values["never"] = 0;
		// A key with weight 0 counts as no choice, so null is still returned.
		Assert.Null(values.Randomize());
		values["always"] = 3;
		for (int i = 0; i < 20; i++) {
			Assert.Equal("always", values.Randomize());
		}
	}

	[Fact]
	public void TokenizerSplitsWordsNumbersAndSigns() {
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		// The de-DE culture uses a comma as its decimal separator, so reading 1.5 here checks that
		// number parsing does not depend on culture.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		PrimitiveTokenizer tokens = new PrimitiveTokenizer("x1=-3+1.5");
		Assert.Equal(TokenType.Word, tokens.nextType);
		Assert.Equal("x1", tokens.word);
		Assert.Equal(TokenType.Sign, tokens.nextType);
		Assert.Equal('=', tokens.sign);
		Assert.Equal(TokenType.Number, tokens.nextType);
		// A minus that follows a sign is read as part of the number -3.
		Assert.Equal(-3.0, tokens.number);
		Assert.Equal(TokenType.Sign, tokens.nextType);
		Assert.Equal(TokenType.Number, tokens.nextType);
		// Index 6 is where 1.5 starts in the text.
		Assert.Equal(6, tokens.currentIndex);
		Assert.Equal(1.5, tokens.number);
		Assert.Equal(TokenType.End, tokens.nextType);
		System.Globalization.CultureInfo.CurrentCulture = culture;
	}

	[Theory]
	[InlineData("a-b", "Word a,Sign -,Word b")]
	[InlineData("x.y", "Word x.y")]
	public void TokenizerSplitsAtTheEdgesOfWords(string text, string expected) {
		PrimitiveTokenizer tokens = new PrimitiveTokenizer(text);
		List<string> found = new List<string>();
		for (TokenType type = tokens.nextType; type != TokenType.End; type = tokens.nextType) {
			found.Add(type + " " + tokens.word);
		}
		Assert.Equal(expected, string.Join(",", found));
	}

	[Fact]
	public void CurveBlendsByBernsteinWeights() {
		Assert.Equal(5f, Vege.Evalute(0.5f, 0, 10), 4);
		// With controls 0, 0, 10 only the last weight t² counts: 0.25 × 10 = 2.5.
		Assert.Equal(2.5f, Vege.Evalute(0.5f, 0, 0, 10), 4);
		Assert.Equal(6f, Vege.Combination(4, 2));
		Assert.Equal(12f, Vege.Permutation(4, 2));
		Assert.Equal(120f, Vege.Fact(5));
	}
}
