/*
 * Tests drive the example's Play with typed lines and check the quiz and final screen through the
 * console log, the scene's objects and the quiz script's fields. The constructor sends Console
 * output to a StringWriter, resets the shared static flags, loads Game_01 and keeps its
 * GameScript. Answer repeats one answer for every question to reach Final_screen.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test starts on a new Game_01 built by the example's scene code and plays it as typed lines.
public class Jobs {
	StringWriter log = new StringWriter();
	GameScript game;

	public Jobs() {
		Console.SetOut(log);
		// These statics outlive a test, so each one is reset before loading.
		Application.quit = false;
		Play.done = false;
		Play.Load("Game_01");
		game = Play.on.GetComponent<GameScript>();
	}

	void Answer(string n) {
		for (int k = 0; k < game.total_q; k++)
			Play.Step(n);
	}

	int Ads() {
		// Counts whole printed lines from ShowInterstitial, so each show counts once.
		return log.ToString().Split('\n').Count(l => l == "ad shown: YOUR_AD_UNIT_ID");
	}

	[Fact]
	public void QuizAdvancesAndEndsOnTheHighestType() {
		Play.Step("2");
		Assert.Equal("В торговом центре я обычно:", GameObject.Find("question_text").GetComponent<Text>().text);
		// After one answer, the second question is expected on screen and the fifth button is
		// expected to show var2.
		Assert.Equal("var2", Play.Picture("v5button"));
		for (int k = 1; k < game.total_q; k++)
			Play.Step("2");
		Assert.Equal(5, game.finalresult);
		Assert.Contains("load scene Final_screen", log.ToString());
	}

	[Fact]
	public void FirstTypeWinsATie() {
		Answer("1");
		// Answering 1 throughout is expected to tie the first two scores at 15, and the lower
		// index is expected to win.
		Assert.Equal(15, game.scores[0]);
		Assert.Equal(15, game.scores[1]);
		Assert.Equal(0, game.finalresult);
	}

	[Fact]
	public void FinalScreenSavesAndShowsTheResult() {
		Answer("4");
		// Answering 4 throughout is expected to save 8 and show badge ach9.
		Assert.Contains("saved hiscore = 8", log.ToString());
		Assert.Equal("ach9", Play.Picture("final_a"));
	}

	[Fact]
	public void ShareCarriesTheTypeAndItsPicture() {
		Answer("2");
		Play.Step("share");
		// The share text is matched in its escaped form, as the log holds it.
		Assert.Contains(Uri.EscapeDataString("Мой результат: Техно-блог https://pp.vk.me/c638016/v638016530/e8a4/tt5zdvwGSjI.jpg"), log.ToString());
	}

	[Fact]
	public void FinalScreenRatesRestartsAndGoesNext() {
		Answer("2");
		Play.Step("rate");
		Assert.Contains("open https://play.google.com/store/apps/details?id=comRalveNo.BloggerEyesTest", log.ToString());
		Play.Step("restart");
		// Restart reloads Game_01, so GameControl is a new object with zeroed scores.
		GameScript fresh = GameObject.Find("GameControl").GetComponent<GameScript>();
		Assert.NotSame(game, fresh);
		Assert.All(fresh.scores, s => Assert.Equal(0, s));
		Answer("2");
		Play.Step("next");
		Assert.Contains("load scene post_final", log.ToString());
		// post_final has no script here, so Load sets done.
		Assert.True(Play.done);
	}

	[Fact]
	public void BackQuitsOnTheQuizAndTheFinalScreen() {
		Play.Step("back");
		Assert.True(Application.quit);
		// The flag is reset so that the second back is checked on its own.
		Application.quit = false;
		Answer("2");
		Play.Step("back");
		Assert.True(Application.quit);
	}

	[Fact]
	public void AdShowsOnTheFinalScreenAndWhenTheUserLeavesThroughOne() {
		Assert.Equal(0, Ads());
		Answer("2");
		Assert.Equal(1, Ads());
		// The ad command invokes OnAdLeftApplication, which is expected to show one more ad.
		Play.Step("ad");
		Assert.Equal(2, Ads());
	}
}
