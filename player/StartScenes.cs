// The start screens: splash, title (the OnGUI one and the NGUI one), options, challenge and the tutorials.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		[Scene("logo")]
		static void Logo()
		{
			GameObject g = Obj("logo");
			Add<logo>(g, l => l.fadeOutTexture = Texture("logo"));
			Add<logoanim>(g);
			Add<exit>(Obj("exit"));
		}

		// No script of the project belongs to the language choice: it loads empty.
		[Scene("ChooseLanguage")]
		static void ChooseLanguage() { }

		[Scene("title")]
		static void Title()
		{
			Add<menutitle>(Obj("menutitle"), m => m.BGTitle = Texture("BGTitle"));
			AddAds(null);
			TitleEffects();

			// The NGUI title: its layout scripts sit on cameras and Find these objects by name.
			Obj("Sprite (Logo)");
			GameObject main = Add<menutitle1>(Obj("Mainmenu")).gameObject;
			Button("Sidebar", main, "OnVitabarBasicClicked", main);
			GameObject[] bg = { Obj("Bg 4:3"), Obj("Bg 3:2"), Obj("Bg 16:9") };
			Add<Camera>(Add<UIMenu>(Obj("UI Camera"), u => u.BgMenu = bg).gameObject);
			// the Credits panel starts hidden: its button opens it, its close button hides it
			GameObject android = Obj("UI Camera android"), credits = Obj("Credits", android);
			credits.SetActive(false);
			Add<Camera>(Add<UIMenuandroid>(android, u => { u.BgMenu = bg; u.O = credits; }).gameObject);
			Button("ButtonCredits", android, "Credits", android);
			Button("CloseCredits", android, "offcre", credits);
			GameObject tap = Obj("Sprite (Tap)");
			Add<AnimPicHide>(tap, a => a.pic = Add<UISlicedSprite>(tap));

			GameObject story = Obj("Story");
			Add<Story>(story, s =>
			{
				s.Easy = Obj("Easy", story); s.Normal = Obj("Normal", story); s.Hard = Obj("Hard", story);
				s.Right = Button("Right", story, "OnArrowRight", story); s.Left = Button("Left", story, "OnArrowleft", story);
				s.BRight = Obj("BRight", story); s.BLeft = Obj("BLeft", story);
				s.Loaded = Obj("Loaded", story);
			});
			Button("Play", story, "Mode", story);
			Button("Tutorial", story, "ModeTutor", story);
			// the shop button: shopMenu shows the same loading sign and loads "store 1"; menu's OnGUI "Story Mode" does nothing
			GameObject shop = Add<shopMenu>(Obj("shopMenu"), m => m.Loaded = story.GetComponent<Story>().Loaded).gameObject;
			Button("Shop", shop, "ModeShop", story);
			Add<menu>(Obj("menu"));

			GameObject control = Obj("control");
			Add<MainMenu>(control, m =>
			{
				m.control = control;
				m.Button = Obj("Button", control); m.Gsensor = Obj("Gsensor", control);
				m.Right = Button("CtrRight", control, "OnArrowRight", control); m.Left = Button("CtrLeft", control, "OnArrowleft", control);
				m.BRight = Obj("CtrBRight", control); m.BLeft = Obj("CtrBLeft", control);
			});
			Button("CtrBack", control, "OnBack", control);
			Button("CtrReset", control, "OnReset", control);
		}

		[Scene("option")]
		static void Option() { Add<option>(Obj("option")); }

		[Scene("challenge")]
		static void Challenge() { Add<stateChallenge>(Obj("stateChallenge")); }

		// The game's tutorial (its end goes on to the map) and the one the title opens (its end goes back).
		[Scene("tutor")]
		[Scene("tutorTitle")]
		static void Tutor(string name)
		{
			GameObject t = Obj("TutorSc");
			Add<TutorSc>(t, s =>
			{
				s.UIAll = new GameObject[5];
				for (int i = 0; i < 5; i++) s.UIAll[i] = Obj("Page" + (i + 1), t);
				s.pageNext = Button("Next", t, "next", t);
				s.pageBack = Button("Back", t, "back", t);
			});
			Button("Close", t, name == "tutor" ? "close2" : "close", t);
			if (name == "tutorTitle") Button("Tutor", Add<TutorScPage>(Obj("TutorScPage")).gameObject, "tutor");
		}
	}
}
