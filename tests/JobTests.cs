/*
 * One short test for each job of shared/JOBS.md, played through the start's scenes and input.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class JobTests : Permainan
{
	[Fact]
	public void Job01_StartSetsTheGameUpAndLoadsTheMenu()
	{
		Mulai("jumlahSkor=90 gantiSompretex=3 keranjangBos=0");
		// At the default 0.02 s a frame, wait 0.1 runs Math.Round(0.1 / 0.02) = 5 frames, which
		// covers loading the first scene and the first Awake and Start.
		Main("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("keranjangBos"));
		Assert.Equal(5, PlayerPrefs.GetInt("simpanTargete"));
		Assert.Equal(7, PlayerPrefs.GetInt("simpanTargetoo"));
		Assert.Equal(0, PlayerPrefs.GetInt("gantiSompretex"));
		Assert.Equal(0, PlayerPrefs.GetInt("jumlahSkor"));
		Assert.Equal(0.265f, PlayerPrefs.GetFloat("mySpeed"));
		Assert.False(Shown("gambarInternet"));
		Assert.True(Engine.IsLoaded("MusikPertama") && Engine.IsLoaded("ScenKover"));
	}

	[Fact]
	public void Job02_NewGameStartsAtLevelOneAndShowsTheSpeedChooser()
	{
		Mulai("SimpanankupreTex=5 SimpanangilirToxPusing=3");
		// The save here is the same as in Job03. A tap at x 657 starts over at level 1 and turn 1,
		// while the tap at x 1029 in Job03 keeps the saved 5 and 3.
		string printed = Main("wait 1; tap 657 557");
		Assert.Equal(1, PlayerPrefs.GetInt("kupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("gilirToxPusing"));
		Printed("spawned suaraNyebelin(Clone)", printed);
		Assert.True(Shown("gambarPilih"));
		Assert.Null(Engine.Find(o => o.name == "PijitTombolDepan"));
	}

	[Fact]
	public void Job03_ContinueTakesTheSavedLevelAndBall()
	{
		Mulai("SimpanankupreTex=5 SimpanangilirToxPusing=3");
		Main("wait 1; tap 1029 557");
		Assert.Equal(5, PlayerPrefs.GetInt("kupreTex"));
		Assert.Equal(3, PlayerPrefs.GetInt("gilirToxPusing"));
		Assert.True(Shown("gambarPilih"));
	}

	[Fact]
	public void Job04_ASpeedBallSetsTheSpeedHidesTheOthersAndGoesOn()
	{
		Mulai();
		Main("wait 1; tap 657 557");
		// The second tap has the same x as the first ball but a lower y, and it must hit no
		// button, because the other balls are hidden by then. The waits of 3.4 and then 0.2 s fall
		// on either side of the switch from ScenKover to SkenLepel.
		string printed = Main("tap 291 456; tap 291 192; wait 3.4");
		Assert.Equal(0.145f, PlayerPrefs.GetFloat("mySpeed"));
		Printed("spawned suaraDugdig(Clone)", printed);
		Printed("tap (291, 192) hit no button", printed);
		Assert.True(Engine.IsLoaded("ScenKover"));
		printed = Main("wait 0.2");
		Assert.False(Engine.IsLoaded("MusikPertama") || Engine.IsLoaded("ScenKover"));
		Assert.True(Engine.IsLoaded("SkenLepel"));
		Printed("spawned suaraCooosss(Clone)", printed);
	}

	[Fact]
	public void Job05_SkipThenTheLevelIntroSavesTheGameAndCallsTheBasket()
	{
		Mulai("SimpanankupreTex=6 SimpanangilirToxPusing=4");
		// The closing wait 0.02 is one frame at the default frame time. That is enough for the
		// level number to be shown and for the save to be set back to level 1 and turn 1.
		string printed = Main("wait 1; tap 657 557; tap 645 636; wait 0.02");
		Assert.Equal(0.265f, PlayerPrefs.GetFloat("mySpeed"));
		Assert.False(Engine.IsLoaded("ScenKover"));
		Printed("angkaLepel shows 1", printed);
		Assert.Equal(1, PlayerPrefs.GetInt("SimpanankupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("SimpanangilirToxPusing"));
		printed = Main("wait 4.6");
		Assert.True(printed.IndexOf("scene loaded 3 KeranjangSatu") < printed.IndexOf("scene unloaded SkenLepel"));
		Assert.False(Engine.IsLoaded("SkenLepel"));
	}

	[Fact]
	public void Job06_OnlyTheBallAndBackgroundOfTheTurnShow()
	{
		Mulai("SimpanankupreTex=2 SimpanangilirToxPusing=5");
		Main(LanjutKeKeranjang);
		string[] bola = { "bolaSatu", "bolaDua", "bolaTiga", "bolaEmpat", "bolaLima", "bolaEnam", "bolaTujuh" };
		string[] latar = { "LatarOne", "LatarTwo", "LatarThree", "LatarFour", "LatarFive", "LatarSix", "LatarSeven" };
		for (int i = 0; i < 7; i++)
		{
			// The saved turn 5 picks the fifth name of each array, at index 4. Every other ball
			// and background must stay hidden.
			Assert.Equal(i == 4, Shown(bola[i]));
			Assert.Equal(i == 4, Shown(latar[i]));
		}
	}

	[Fact]
	public void Job07_TheLevelsBasketSwapsToTheBigOneWhileTheBallIsInTheRing()
	{
		Mulai();
		Printed("destroyed ProgramNaikLevel 11-20", Main(BaruKeKeranjang));
		// A name such as keranjangKecil 1-10 comes from Host.Add. When the scene has no object of
		// that name, Add makes a child object named after the field plus the suffix ' 1-10' of its
		// ProgramNaikLevel.
		Assert.True(Shown("keranjangKecil 1-10"));
		Assert.False(Shown("KeranjangGede 1-10"));
		Main("enter tagpicuAtas; wait 5");
		Assert.True(Shown("KeranjangGede 1-10"));
		Assert.False(Shown("keranjangKecil 1-10"));
		Main("exit tagpicuBawah; wait 0.7");
		Assert.True(Shown("keranjangKecil 1-10"));
		Assert.False(Shown("KeranjangGede 1-10"));
	}

	[Fact]
	public void Job08_ObjectsOutsideTheirLevelsAreDestroyed()
	{
		Mulai("SimpanankupreTex=12 SimpanangilirToxPusing=1");
		// Level 12 lies in 11-20, so the DestroySompretex for 1-10 is destroyed and the one for
		// 11-20 is kept.
		Printed("destroyed DestroySompretex 1-10", Main(LanjutKeKeranjang));
		Assert.NotNull(Engine.Find(o => o.name == "DestroySompretex 11-20"));
	}

	[Fact]
	public void Job09_ASwipeThrowsTheBallWithTheChosenSpeed()
	{
		Mulai();
		Main("wait 1; tap 657 557; tap 291 279; wait 9");
		// This swipe runs from (600, 100) to (640, 400) over 0.18 s. The loop below expects the
		// very same force at other frame times.
		Printed("force (57, 427.5) on bola", Main("touch began 600 100; wait 0.18; touch ended 640 400"));

		// at 25 and at 100 frames a second, with the fixed steps not one a frame, a swipe throws once
		foreach ((float frame, string geser) in new[] { (0.04f, "0.16"), (0.01f, "0.19") })
		{
			// With a FixedStep of 0.02, a 0.04 s frame holds two fixed steps, and a 0.01 s frame
			// holds one every second frame. The swipe waits are 0.16 / 0.04 = 4 frames and 0.19 /
			// 0.01 = 19 frames.
			Engine.FrameTime = frame;
			string lempar = Main("wait 1; touch began 600 100; wait " + geser + "; touch ended 640 400; wait 1");
			// The space before force matches the two spaces that Print puts after the clock, so
			// only printed force lines are counted, and there must be exactly one.
			Assert.Single(Regex.Matches(lempar, " force "));
			Printed("force (57, 427.5) on bola", lempar);
		}
	}

	[Fact]
	public void Job10_AnArmedPassScoresWithPopupSoundAndParticles()
	{
		Mulai();
		Printed("spawned peluitMulai(Clone)", Main(BaruKeKeranjang));
		Main("exit tagdindingKiri; enter tagpicuAtas");
		Assert.Equal(0, PlayerPrefs.GetInt("keranjangBos"));
		string printed = Main("exit tagpicuBawah");
		Assert.Equal(1, PlayerPrefs.GetInt("keranjangBos"));
		Assert.Equal(1, PlayerPrefs.GetInt("gantiSompretex"));
		Assert.Equal(20, PlayerPrefs.GetInt("jumlahSkor"));
		Printed("bolaMasuk shows 1", printed);
		Printed("skorManeh shows 20", printed);
		Printed("spawned suaraCos(Clone)", printed);
		Printed("spawned partikelSatu(Clone)", printed);
		Assert.True(Shown("duaPuluh"));
	}

	[Fact]
	public void Job11_TheBestScoreRisesToTheTotalFrom37Seconds()
	{
		Mulai("jagoanMaks=25");
		// At 36.5 s the best score is still 25; one more second passes 37 s and raises it to the
		// total of 30.
		Main(BaruKeKeranjang + "; enter tagsuaralantaiBawah; enter tagpicuAtas; exit tagpicuBawah; wait 36.5");
		Assert.Equal(25, PlayerPrefs.GetInt("jagoanMaks"));
		Printed("skorJagoan shows 30", Main("wait 1"));
		Assert.Equal(30, PlayerPrefs.GetInt("jagoanMaks"));
	}

	[Fact]
	public void Job12_TheFifthBasketCompletesTheLevelAndCallsTheNext()
	{
		Mulai();
		Main(BaruKeKeranjang + "; wait 7; " + LimaMasuk + "; wait 1");
		Assert.Equal(11, PlayerPrefs.GetInt("bolaTurun"));
		Assert.False(Engine.IsLoaded("MusikAsik"));
		Assert.Equal(2, PlayerPrefs.GetInt("kupreTex"));
		Assert.Equal(2, PlayerPrefs.GetInt("gilirToxPusing"));
		string printed = Main("wait 9");
		Printed("spawned hujanSatu(Clone)", printed);
		Printed("spawned hujanDua(Clone)", printed);
		Printed("scene loaded 6 MusikFinish", printed);
		Printed("scene unloaded KeranjangSatu", printed);
		Printed("angkaLepel shows 2", printed);
	}

	[Fact]
	public void Job13_CompletingLevel20FinishesResetsAndQuits()
	{
		Mulai("SimpanankupreTex=20 SimpanangilirToxPusing=6");
		string printed = Main(LanjutKeKeranjang + "; " + LimaMasuk + "; wait 9.5");
		Printed("scene loaded 8 Bahagia", printed);
		Printed("scene unloaded KeranjangSatu", printed);
		Printed("spawned hujanFirst(Clone)", printed);
		Printed("spawned hujanSecond(Clone)", printed);
		printed = Main("wait 13");
		// Split gives one more piece than there are matches, so Length - 1 is the number of
		// hujanFirst spawns in these 13 s.
		Assert.Equal(3, printed.Split("spawned hujanFirst(Clone)").Length - 1);
		Assert.Equal(1, PlayerPrefs.GetInt("kupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("gilirToxPusing"));
		Assert.Equal(1, PlayerPrefs.GetInt("SimpanankupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("SimpanangilirToxPusing"));
		Assert.False(Engine.quit);
		Main("wait 40");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Job14_TheCountdownStartsByLevelCuesOnceInOrderAndEndsTheGame()
	{
		Mulai();
		Printed("sisaTime shows 1200", Main(BaruKeKeranjang + "; wait 5"));
		Mulai("SimpanankupreTex=3 SimpanangilirToxPusing=1");
		Printed("sisaTime shows 1100", Main(LanjutKeKeranjang + "; wait 5"));
		Mulai("SimpanankupreTex=20 SimpanangilirToxPusing=1");
		string printed = Main(LanjutKeKeranjang + "; wait 5");
		Printed("sisaTime shows 250", printed);
		Printed("hidden bingkaiBiru", printed);

		string[] lines = Main("wait 265").Split(Environment.NewLine);
		List<string> cues = new List<string>();
		for (int i = 1; i < lines.Length; i++)
		{
			if (lines[i].Contains("spawned suara"))
			{
				// Print pads the clock to 7 characters and adds two spaces, so Substring(9) strips
				// that prefix. For example, '  12.34  sisaTime shows 90' becomes 'sisaTime shows
				// 90'. Each cue pairs a sound spawn with the line printed just before it; the loop
				// starts at 1 so that a line before always exists.
				cues.Add(lines[i - 1].Substring(9) + " / " + lines[i].Substring(9));
			}
		}
		// The tick sound must directly follow the count reaching 90, 60 and 30, and the end sound
		// must follow 4. Each comes once and in this order, with no other sound spawns in these
		// 265 s.
		Assert.Equal(new[] {
			"sisaTime shows 90 / spawned suaraDetik(Clone)", "sisaTime shows 60 / spawned suaraDetik(Clone)",
			"sisaTime shows 30 / spawned suaraDetik(Clone)", "sisaTime shows 4 / spawned suaraAbis(Clone)" }, cues);
		Assert.Contains(lines, l => l.EndsWith("scene loaded 7 Selesai"));
		Assert.False(Engine.IsLoaded("KeranjangSatu") || Engine.IsLoaded("MusikAsik"));
	}

	[Fact]
	public void Job15_PauseStopsTheGameAndPlayBringsItBack()
	{
		Mulai("SimpanankupreTex=7 SimpanangilirToxPusing=1");
		Main(LanjutKeKeranjang + "; wait 25.8");
		// The first tap on this spot hits no button. The pause is taken by a second tap 0.3 s
		// later, and while the game is paused a swipe must throw nothing.
		Printed("tap (120, 283) hit no button", Main("tap 120 283"));
		Main("wait 0.3; tap 120 283");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Engine.IsLoaded("MusikAsik"));
		Assert.True(Shown("skoreGambar"));
		Assert.DoesNotContain("force", Main("touch began 334 437; wait 0.1; touch ended 334 437"));
		Main("tap 334 283");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("skoreGambar"));
		Main("wait 1.2");
		Assert.True(Engine.IsLoaded("MusikAsik"));
		Printed("tap (120, 283) hit no button", Main("tap 120 283"));
		Main("wait 1.2; tap 120 283");
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Job16_TheEndScreenOffersReplayThenQuitInTurn()
	{
		Mulai("SimpanankupreTex=20 SimpanangilirToxPusing=1");
		Main(LanjutKeKeranjang + "; wait 260.46");
		Assert.True(Engine.IsLoaded("Selesai") && Engine.IsLoaded("MusikFinish"));
		// Just as the scene opens, the replay spot takes no tap; 2.98 s later the same tap replays
		// from scene 0.
		Printed("tap (270, 601) hit no button", Main("tap 270 601"));
		string printed = Main("wait 2.98; tap 270 601; wait 0.1");
		Printed("scene unloaded Selesai", printed);
		Printed("scene loaded 0 main", printed);
		Assert.False(Engine.IsLoaded("MusikFinish"));
		Assert.True(Engine.IsLoaded("ScenKover"));

		Mulai("SimpanankupreTex=20 SimpanangilirToxPusing=1");
		// This run waits longer on the end screen, and then the tap on the other spot quits.
		Main(LanjutKeKeranjang + "; wait 265.96; tap 1010 601");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Job17_TheBackKeyQuitsWhenNoAdShows()
	{
		Mulai();
		string printed = Main("wait 0.1");
		Printed("StartApp loadAd", printed);
		Assert.False(Engine.quit);
		// The StartApp stub's onBackPressed always answers false, so the back key goes on to quit
		// the game.
		Printed("StartApp onBackPressed StartAppBackPlugin: no ad shown", Main("escape"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Job18_FromLevel4TheInternetCheckOnlyLogsOnLineAndResetsAndQuitsOffLine()
	{
		Mulai("SimpanankupreTex=3 SimpanangilirToxPusing=1");
		Printed("log: internet O K ", Main(LanjutKeKeranjang + "; " + LimaMasuk + "; wait 14"));
		Assert.False(Shown("gambarInternet"));
		Assert.False(Engine.quit);

		Mulai("SimpanankupreTex=3 SimpanangilirToxPusing=1");
		// offline sets Engine.online to false, so Application.internetReachability reports
		// NotReachable from here on.
		Main(LanjutKeKeranjang + "; offline; " + LimaMasuk + "; wait 5.5");
		Assert.True(Shown("gambarInternet"));
		Assert.False(Engine.quit);
		Main("wait 8");
		Assert.True(Engine.quit);
		Assert.Equal(1, PlayerPrefs.GetInt("kupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("gilirToxPusing"));
		Assert.Equal(1, PlayerPrefs.GetInt("SimpanankupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("SimpanangilirToxPusing"));
	}

	[Fact]
	public void Job19_ReachingLevel4BringsInterstitialThenBanners()
	{
		Mulai("SimpanankupreTex=3 SimpanangilirToxPusing=1");
		Main(LanjutKeKeranjang);
		string printed = Main(LimaMasuk + "; wait 42");
		Assert.DoesNotContain("addBanner", printed);
		printed += Main("wait 22");
		List<string> ads = new List<string>();
		foreach (string line in printed.Split(Environment.NewLine))
		{
			if (line.Contains("StartApp"))
			{
				// As in Job14, Substring(9) drops the clock prefix. The expected list has every ad
				// call preceded by its own init.
				ads.Add(line.Substring(9));
			}
		}
		Assert.Equal(new[] {
			"StartApp init", "StartApp loadAd", "StartApp init", "StartApp loadAd", "StartApp init", "StartApp showAd",
			"StartApp init", "StartApp addBanner AUTOMATIC TOP", "StartApp init", "StartApp addBanner STANDARD TOP",
			"StartApp init", "StartApp addBanner AUTOMATIC TOP", "StartApp init", "StartApp addBanner STANDARD TOP" }, ads);
	}
}
