/*
 * The rules and branches that the jobs rest on, related cases grouped.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Runs whole games through the inherited helpers and checks score, level, turn, pause and continue
/// against PlayerPrefs values, shown objects and printed lines. Each test starts its own run with
/// Mulai, and its Main calls run in the order the moves are played.
/// </summary>
public class RuleTests : Permainan
{
	[Fact]
	public void Scoring_OnlyAPassThatEnteredTheTopCountsAtTheLastContactsValue()
	{
		Mulai();
		// Leaving the ring and bottom trigger without entering the top first leaves both count and
		// score at zero.
		Main(BaruKeKeranjang + "; exit tagRing; exit tagpicuBawah");
		Assert.Equal(0, PlayerPrefs.GetInt("gantiSompretex"));
		Assert.Equal(0, PlayerPrefs.GetInt("jumlahSkor"));
		string printed = Main("enter tagpicuAtas; exit tagpicuBawah; exit tagpicuBawah");
		Printed("skorManeh shows 10", printed);
		Printed("spawned suaraNocos(Clone)", printed);
		Assert.True(Shown("sePuluh"));
		Main("exit tagRing; exit tagsuaraAtap; enter tagpicuAtas; exit tagpicuBawah");
		// The total of 30 is 10 from the first pass plus 20 from this one.
		Assert.Equal(30, PlayerPrefs.GetInt("jumlahSkor"));
		Main("exit tagdindingKananBaru; enter tagsuaralantaiBawah");
		Assert.False(Shown("sePuluh") || Shown("duaPuluh"));
		printed = Main("enter tagpicuAtas; exit tagpicuBawah");
		Printed("spawned partikelTiga(Clone)", printed);
		Assert.True(Shown("tigaPuluh"));
		// The third pass adds 30, so the total is 30 + 30 = 60.
		Assert.Equal(60, PlayerPrefs.GetInt("jumlahSkor"));
		Assert.Equal(3, PlayerPrefs.GetInt("gantiSompretex"));
	}

	[Fact]
	public void LevelComplete_TurnSevenGoesBackToOneAndThrowsAndCountdownStop()
	{
		// Level 3 on turn 7, so five passes should lead to level 4, turn 1.
		Mulai("SimpanankupreTex=3 SimpanangilirToxPusing=7");
		Main(LanjutKeKeranjang + "; wait 20");
		Assert.Contains("force", Main("touch began 600 100; wait 0.2; touch ended 600 400"));
		Main(LimaMasuk + "; wait 4");
		Assert.Equal(4, PlayerPrefs.GetInt("kupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("gilirToxPusing"));
		string printed = Main("touch began 600 100; wait 0.2; touch ended 600 400; wait 3");
		// After completion the same swipe prints neither a force nor a countdown.
		Assert.DoesNotContain("force", printed);
		Assert.DoesNotContain("sisaTime", printed);
	}

	[Fact]
	public void Pause_AboveLevelSevenHidesTheScoreImageAndNothingCountsDown()
	{
		Mulai("SimpanankupreTex=8 SimpanangilirToxPusing=1");
		Main(LanjutKeKeranjang + "; wait 26.5; tap 120 283");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Shown("skoreGambar"));
		Assert.DoesNotContain("sisaTime", Main("wait 10"));
	}

	[Fact]
	public void Continue_WithNoSavedGameStartsAtLevelOneBallOne()
	{
		Mulai();
		// Mulai wrote an empty save, yet continuing stores level 1, turn 1.
		Main("wait 1; tap 1029 557");
		Assert.Equal(1, PlayerPrefs.GetInt("kupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("gilirToxPusing"));
	}
}
