/*
 * Walks the start-up scenes the way a player does: the logo splash, the title with its difficulty,
 * story and control choices, the options page and both tutorials. Each test drives Host with taps,
 * keys and messages. It then reads the last scene in Host.Loads, the values saved in PlayerPrefs
 * and which objects the scene shows. Tests that need saved values first pass through logo, set
 * them, then load their scene.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Host.Loads keeps the loaded scene names in order, so its last entry is the current
		/// scene.
		/// </summary>
		static string Last { get { return Host.Loads.Last(); } }

		[Fact]
		public void SplashFadesToTheLanguageChoiceAndEscapeQuitsAfterItsDelay()
		{
			Play.Start("logo");
			// The splash holds logo for 5 s and has moved on to ChooseLanguage by 6 s, after
			// printing the movie line.
			Play.Run("seconds 5");
			Assert.Equal("logo", Last);
			Play.Run("seconds 1");
			Assert.Equal("ChooseLanguage", Last);
			Assert.Contains("[device] play movie bralevo_logo640x480.mp4", Play.Printed);

			// Escape first prints that the quit is cancelled; 2.1 s later the quit is requested.
			Play.Run("key Escape");
			Assert.False(Application.quitRequested);
			Assert.Contains("Application.Quit cancelled", Play.Printed);
			Play.Run("seconds 2.1");
			Assert.True(Application.quitRequested);
		}

		[Fact]
		public void TitleStartThenEasyRemembersTheChoiceAndOpensTheMap()
		{
			Play.Start("title");
			// Start shows the Easy button and the title stays current; choosing Easy saves skiplv
			// 1 and opens the map.
			Play.Run("frames 1", "tap 700 140", "screen");
			Assert.Contains("button \"Easy\"", Play.Printed);
			Assert.Equal("title", Last);
			Play.Run("tap 512 318");
			Assert.Equal(1, PlayerPrefs.GetInt("skiplv"));
			Assert.Equal("map", Last);
		}

		[Fact]
		public void TitleStartGoesStraightToTheMapOnceTheDifficultyWasChosen()
		{
			Play.Start("logo");
			// With skiplv already 1, Start loads the map at once.
			Play.Run("set skiplv 1", "load title", "frames 1", "tap 700 140");
			Assert.Equal("map", Last);
		}

		[Fact]
		public void StoryOpensTheTutorialTheFirstTimeAndTheMapAfter()
		{
			Play.Start("title");
			// Play loads tutor only between 1.4 and 1.6 s and saves ModeGame 1 and saveTutor 1;
			// once saveTutor is set, Mode goes to the map.
			Play.Run("frames 1", "send Story OnArrowRight", "send Play OnClick", "seconds 1.4");
			Assert.Equal("title", Last);
			Play.Run("seconds 0.2");
			Assert.Equal("tutor", Last);
			Assert.Equal(1, PlayerPrefs.GetInt("ModeGame"));
			Assert.Equal(1, PlayerPrefs.GetInt("saveTutor"));

			Play.Run("load title", "send Story Mode", "seconds 2");
			Assert.Equal("map", Last);
		}

		[Theory]
		[InlineData(0, 0, "Easy")]
		[InlineData(1, 1, "Normal")]
		[InlineData(2, 2, "Hard")]
		public void StoryArrowsChooseTheDifficulty(int rights, int lvgames, string shown)
		{
			Play.Start("title");
			Play.Run("frames 1");
			// Each Right click raises lvgames by one, from 0 for Easy to 2 for Hard; Right is
			// hidden at 2 and Left at 0.
			for (int i = 0; i < rights; i++) Play.Run("send Right OnClick", "frames 1");
			Assert.Equal(lvgames, PlayerPrefs.GetInt("lvgames"));
			Assert.NotNull(Play.Find(shown));
			Assert.Equal(rights < 2, Play.Find("Right") != null);
			Assert.Equal(rights > 0, Play.Find("Left") != null);
		}

		[Fact]
		public void TitleLayoutAndControlChoice()
		{
			Play.Start("title");
			Play.Run("frames 1");
			// The title shows the 4:3 background, not the 16:9 one, and scales Mainmenu to 128.
			Assert.NotNull(Play.Find("Bg 4:3"));
			Assert.Null(Play.Find("Bg 16:9"));
			Assert.Equal(128, Play.Find("Mainmenu").transform.localScale.x);
			GameObject main = Play.Find("Mainmenu");
			main.SetActive(false);    // the main menu hidden while another page shows: the layout goes on
			Play.Run("frames 2");
			Assert.DoesNotContain("NullReferenceException", Play.Printed);
			main.SetActive(true);

			// CtrRight then CtrBack saves saveCtr 1, which shows Gsensor and hides Button;
			// CtrReset deletes the key.
			Play.Run("send CtrRight OnClick", "send CtrBack OnClick");
			Assert.Equal(1, PlayerPrefs.GetInt("saveCtr"));
			Assert.NotNull(Play.Find("Gsensor"));
			Assert.Null(Play.Find("Button"));
			Play.Run("send CtrReset OnClick");
			Assert.False(PlayerPrefs.HasKey("saveCtr"));
		}

		[Fact]
		public void OptionsSaveTheControlOrResetAndChallengeGoesBack()
		{
			Play.Start("option");
			// The first taps save saveCtr 1 and return to title; the later taps delete both
			// saveCtr and skiplv and return there too.
			Play.Run("set skiplv 1", "tap 650 488", "tap 924 668");
			Assert.Equal(1, PlayerPrefs.GetInt("saveCtr"));
			Assert.Equal("title", Last);

			Play.Run("load option", "tap 224 618", "tap 474 618");
			Assert.False(PlayerPrefs.HasKey("saveCtr"));
			Assert.False(PlayerPrefs.HasKey("skiplv"));
			Assert.Equal("title", Last);

			Play.Run("load challenge", "tap 924 668");
			Assert.Equal("title", Last);
		}

		[Fact]
		public void OptionsKeepTheMusicAndEffectVolumesSetOnOk()
		{
			Play.Start("option");
			Play.Run("tap 574 428", "tap 649 340", "tap 924 668");    // Music 0.5, Effect 0.75, OK
			Assert.Equal(0.5f, PlayerPrefs.GetFloat("musicvalume"));
			Assert.Equal(0.75f, PlayerPrefs.GetFloat("effectvalume"));
			Play.Run("load option", "frames 1", "screen");
			// The reloaded page's dump, cut from its last "scene: option" line, shows both sliders
			// at the saved values.
			Assert.Contains("slider \"0.5\" (x:424, y:368", Play.Printed.Substring(Play.Printed.LastIndexOf("scene: option")));
			Assert.Contains("slider \"0.75\" (x:424, y:318", Play.Printed.Substring(Play.Printed.LastIndexOf("scene: option")));
		}

		[Fact]
		public void TutorialPagesForwardAndBackThenClosesToTheMap()
		{
			Play.Start("tutor");
			Play.Run("frames 1");
			Assert.NotNull(Play.Find("Page1"));
			Assert.Null(Play.Find("Back"));
			// Four Next clicks reach Page5, where Next is hidden; Back returns to Page4 and Close
			// loads the map.
			for (int i = 0; i < 4; i++) Play.Run("send Next OnClick", "frames 1");
			Assert.NotNull(Play.Find("Page5"));
			Assert.Null(Play.Find("Next"));
			Play.Run("send Back OnClick", "frames 1");
			Assert.NotNull(Play.Find("Page4"));
			Assert.Null(Play.Find("Page5"));
			Play.Run("send Close OnClick", "frames 1");
			Assert.Equal("map", Last);
		}

		[Fact]
		public void TheTitlesTutorialClosesToTheTitleOrOpensTheGamesTutorial()
		{
			Play.Start("tutorTitle");
			// tutorTitle's Tutor opens the game's tutor scene, and its Close returns to title.
			Play.Run("send Tutor OnClick", "frames 1");
			Assert.Equal("tutor", Last);
			Play.Run("load tutorTitle", "send Close OnClick", "frames 1");
			Assert.Equal("title", Last);
		}
	}
}
