/*
 * One short test for each job of shared/JOBS.md, played through the start's scenes and input.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class JobTests : Permainan
{
	[Fact]
	public void Job02_NewGameStartsAtLevelOneAndShowsTheSpeedChooser()
	{
		Mulai("SimpanankupreTex=5 SimpanangilirToxPusing=3");
		string printed = Main("wait 1; tap 657 557");
		Assert.Equal(1, PlayerPrefs.GetInt("kupreTex"));
		Assert.Equal(1, PlayerPrefs.GetInt("gilirToxPusing"));
		Printed("spawned suaraNyebelin(Clone)", printed);
		Assert.True(Shown("gambarPilih"));
		Assert.Null(Engine.Find(o => o.name == "PijitTombolDepan"));
	}
}
