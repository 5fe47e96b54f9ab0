/*
 * Runs RMScript's Main against the stub host and checks what it recorded: Run builds a fixed lobby
 * and area list, applies NAME=VALUE variables and calls Main. Each test then reads the status
 * text, the log and the triggers' lines, built as "Name(arg, arg)" strings, so asserts compare
 * text in creation order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;

public class RMScriptTests
{
	// The host's part: Gaia and a human on the enemy team 1, a computer on the players' team 0, the
	// scenario's areas and the variables; then Main.
	private static RMScript Run(params string[] variables)
	{
		RMScript map = new RMScript();
		// Only players 2 and 4 are computers on team 1; Gaia, human player 3 and computer player 5
		// let the repeat test show that they get no boosts.
		map.AddPlayer(1, false, 0); // player 0: Gaia
		map.AddPlayer(0, true, 0);
		map.AddPlayer(1, false, 7);
		map.AddPlayer(1, true, 0);
		map.AddPlayer(1, false, 5);
		map.AddPlayer(0, false, 0);
		foreach (string area in new string[] { "Player1", "Player3", "Quest_Area_A", "Quest_Area_B", "Quest_Area_C", "Quest_Area_D", "Quest_Area_E" })
		{
			map.AddArea(area);
		}
		foreach (string variable in variables)
		{
			// Split cuts at every '=': "scenarioFile=" gives an empty value, and an argument
			// without '=' throws when parts[1] is read.
			string[] parts = variable.Split('=');
			map.SetVariable(parts[0], parts[1]);
		}
		map.Main();
		return map;
	}

	/// <summary>
	/// Formats with the invariant culture like the stub's Call, so 1.27f prints "1.27" on any
	/// machine and int and float 15000 print alike.
	/// </summary>
	private static string Line(string call, params object[] args)
	{
		string[] texts = Array.ConvertAll(args, a => Convert.ToString(a, CultureInfo.InvariantCulture));
		return call + "(" + string.Join(", ", texts) + ")";
	}

	/// <summary>
	/// Substring match in creation order: "WA_" finds the spawn groups but not "WAVE_" triggers,
	/// which lack that text.
	/// </summary>
	private static List<Trigger> Named(RMScript map, string part)
	{
		return map.Triggers.FindAll(t => t.Name.Contains(part));
	}

	private static List<string> LinesWith(RMScript map, string part)
	{
		List<string> lines = new List<string>();
		foreach (Trigger trigger in map.Triggers)
		{
			lines.AddRange(trigger.Lines.FindAll(l => l.Contains(part)));
		}
		return lines;
	}

	/// <summary>
	/// Ids are indexes into Run's area list, so Quest_Area_A is 2 and Player1 is 0; each call also
	/// adds a line to map.Log.
	/// </summary>
	private static string Area(RMScript map, string areaName)
	{
		return map.GetAreaID(areaName).ToString();
	}

	private static List<string> TechLines(int player, params int[] techs)
	{
		return new List<int>(techs).ConvertAll(t => Line("TriggerEffect_SetTechStatus", player, t, 2));
	}

	// Timers of every wave's spawn groups, 5 seconds apart from the wave's start.
	private static List<string> GroupTimers(RMScript map, int groups, int groupsOfWave6)
	{
		List<string> timers = new List<string>();
		for (int i = 1; i <= 20; i++)
		{
			// With the default 60 and 60, wave 2's third group waits 60 + 60 + 2 * 5 = 130
			// seconds; 3 groups and 2 in wave 6 give 59 timers.
			for (int g = 0; g < (i == 6 ? groupsOfWave6 : groups); g++)
			{
				timers.Add(Line("TriggerCondition_Timer", map.StartDelay + (i - 1) * map.WaveInterval + g * 5f));
			}
		}
		return timers;
	}

	[Fact]
	public void MainWithNoVariablesBuildsTwentyTimedWaves()
	{
		RMScript map = Run();

		Assert.Equal("Done.", map.StatusText);
		Assert.Contains("Info(No MainPlayerID specified, defaulting to 1)", map.Log);
		// Without UseDayNigthCycle the lighting call is made and the day-night one is not; the
		// coop test checks the reverse.
		Assert.Contains("SetMapLighting(False)", map.Log);
		Assert.DoesNotContain("SetDayNigthCycle(False)", map.Log);
		List<Trigger> waves = Named(map, "WAVE_");
		Assert.Equal(20, waves.Count);
		for (int i = 1; i <= 20; i++)
		{
			Assert.Equal("WAVE_" + i, waves[i - 1].Name);
			// Wave i waits StartDelay + (i - 1) * WaveInterval, so with 60 and 60 wave 20 starts
			// at 1200 seconds.
			Assert.Equal(Line("TriggerCondition_Timer", map.StartDelay + (i - 1) * map.WaveInterval), waves[i - 1].Lines[0]);
		}

		List<Trigger> groups = Named(map, "WA_");
		Assert.Equal(GroupTimers(map, 3, 2), groups.ConvertAll(t => t.Lines[0]));
		string spearman = Line("TriggerEffect_UnitCreate", 2, "In_Inf_Spearman", Area(map, "Quest_Area_A"));
		Assert.Equal(new List<string> { Line("TriggerCondition_Timer", map.StartDelay), Line("TriggerCondition_QuestVarCheck", "ATTACK_COMPLETE", "==", 0), spearman, spearman, spearman, Line("TriggerEffect_AttackMove", 2, Area(map, "Quest_Area_A"), Area(map, "Player1")) }, groups[0].Lines);
		// Index 5 follows the timer, the quest check and three unit creates: the third group goes
		// from Quest_Area_C to Quest_Area_E.
		Assert.Equal(Line("TriggerEffect_AttackMove", 2, Area(map, "Quest_Area_C"), Area(map, "Quest_Area_E")), groups[2].Lines[5]);
		Assert.Equal(new List<string> { Line("TriggerEffect_FlareMinimap", 1, 10, Area(map, "Quest_Area_E"), "true") }, Named(map, "FlareMiniMapTrigger")[0].Lines);
	}

	[Fact]
	public void EmptyScenarioFileAbortsBeforeAnyTerrainOrTrigger()
	{
		RMScript map = Run("scenarioFile=");

		// An empty scenarioFile stops Main before any host call; Area is not called here, since it
		// would add a log line.
		Assert.Equal("Failed to load. Invalid scenarioFile.", map.StatusText);
		Assert.Empty(map.Triggers);
		Assert.Empty(map.Log);
	}

	[Fact]
	public void RepeatBoostsOnlyTheComputerPlayersOfTeamOne()
	{
		Assert.Empty(LinesWith(Run("bIsELITE=true", "IsLEGENDARY=true"), "_Bldg_Fortress"));

		RMScript repeat = Run("IsREPEAT=true");
		// Players 2 (civ 7, "In") and 4 (civ 5, "Br") get the bonus in player order; Gaia and
		// human player 3 get none.
		Assert.Equal(new List<string> { Line("TriggerEffect_ModifyProtoData", 2, "In_Bldg_Fortress", "Hitpoints", "+", 15000), Line("TriggerEffect_ModifyProtoData", 4, "Br_Bldg_Fortress", "Hitpoints", "+", 15000) }, LinesWith(repeat, "_Bldg_Fortress, Hitpoints, +"));
		Assert.Empty(LinesWith(repeat, "GuardTower"));
		Assert.Empty(Named(repeat, "setWallsAndTowers"));

		RMScript elite = Run("IsREPEAT=true", "bIsELITE=true");
		Assert.Equal(new List<string> { "p2setWallsAndTowersToAge4", "p4setWallsAndTowersToAge4" }, Named(elite, "setWallsAndTowers").ConvertAll(t => t.Name));
		// The stub's GetTechID returns the id the script already got for a name and a new id for
		// an unasked one, so this matches only if the script wrote WAL then TOW for ages 1 to 4.
		List<int> techs = new List<int>();
		for (int age = 1; age <= 4; age++)
		{
			techs.Add(elite.GetTechID("Br_TechWAL_Age" + age));
			techs.Add(elite.GetTechID("Br_TechTOW_Age" + age));
		}
		Assert.Equal(TechLines(4, techs.ToArray()), Named(elite, "p4setWallsAndTowersToAge4")[0].Lines);

		RMScript legendary = Run("IsREPEAT=true", "IsLEGENDARY=true");
		Assert.Equal(2, Named(legendary, "setWallsAndTowersToAge4").Count);
		Assert.Contains(Line("TriggerEffect_ModifyProtoData", 2, "In_Bldg_GuardTower", "Hitpoints", "+", 5000), LinesWith(legendary, "GuardTower"));
		Assert.Contains(Line("TriggerEffect_ModifyProtoData", 4, "Br_Bldg_GuardTower", "RangedDPSVsBuildings", "*", 1.5f), LinesWith(legendary, "GuardTower"));
		Assert.Contains(Line("TriggerEffect_ModifyProtoData", 2, "In_Bldg_Fortress", "RangedDPSVsInfantry", "*", 1.5f), LinesWith(legendary, "Fortress"));

		RMScript ageS = Run("IsREPEAT=true", "bIsELITE=true", "SetWallsAndTowersToAgeS=true");
		Assert.Equal(new List<string> { "p2setWallsAndTowersToAgeS", "p4setWallsAndTowersToAgeS" }, Named(ageS, "setWallsAndTowers").ConvertAll(t => t.Name));
		// AgeS uses fixed ids rather than GetTechID names; the two civs differ only in the middle
		// three.
		Assert.Equal(TechLines(2, 53, 54, 268, 57, 58, 59, 302), Named(ageS, "p2setWallsAndTowersToAgeS")[0].Lines);
		Assert.Equal(TechLines(4, 53, 54, 268, 1502, 1503, 1504, 302), Named(ageS, "p4setWallsAndTowersToAgeS")[0].Lines);
	}

	[Fact]
	public void CoopNamingAHumanAddsTheCoopPlayer()
	{
		RMScript coop = Run("MainPlayerID=3", "CoopPlayerID=1", "UseDayNigthCycle=true");

		Assert.DoesNotContain("Info(No MainPlayerID specified, defaulting to 1)", coop.Log);
		Assert.Contains("SetDayNigthCycle(False)", coop.Log);
		Assert.DoesNotContain("SetMapLighting(False)", coop.Log);
		Assert.Contains(coop.Log, l => l.EndsWith("MainPlayerID:[3], CoopPlayerID:[1])"));
		string areaE = Area(coop, "Quest_Area_E");
		// With human coop player 1, the flare and the victory check go to main player 3 first,
		// then to player 1.
		Assert.Equal(new List<string> { Line("TriggerEffect_FlareMinimap", 3, 10, areaE, "true"), Line("TriggerEffect_FlareMinimap", 1, 10, areaE, "true") }, Named(coop, "FlareMiniMapTrigger")[0].Lines);
		Assert.Equal(new List<string> { Line("TriggerCondition_PlayerUnitCount", 3, "LogicalTypeNeededForVictory", "==", 0), Line("TriggerCondition_PlayerUnitCount", 1, "LogicalTypeNeededForVictory", "==", 0) }, LinesWith(coop, "LogicalTypeNeededForVictory"));
		List<Trigger> groups = Named(coop, "WA_");
		Assert.Equal(GroupTimers(coop, 4, 3), groups.ConvertAll(t => t.Lines[0]));
		// The fourth group of a wave targets the first player area again.
		Assert.Equal(Line("TriggerEffect_AttackMove", 2, Area(coop, "Quest_Area_D"), Area(coop, "Player1")), groups[3].Lines[5]);

		RMScript computer = Run("CoopPlayerID=2");
		// Player 2 is a computer, so no coop player is added: one flare, one victory check and the
		// solo group count.
		Assert.Single(Named(computer, "FlareMiniMapTrigger")[0].Lines);
		Assert.Single(LinesWith(computer, "LogicalTypeNeededForVictory"));
		Assert.Equal(GroupTimers(computer, 3, 2).Count, Named(computer, "WA_").Count);
	}

	[Fact]
	public void PlayerLevelSetsTheTierAndItsNuggetValues()
	{
		// PlayerLevel 33 falls in tier 2: +225 hit points, and the 0.27 bonuses become factors of
		// 1.27.
		Assert.Equal(new List<string> { Line("TriggerEffect_QuestVarSet", "GT_PlayerTier", 2), Line("TriggerEffect_ModifyProtoData", 0, "LogicalTypeNuggetGuardian", "Hitpoints", "+", 225f), Line("TriggerEffect_ModifyProtoData", 0, "LogicalTypeNuggetGuardian", "MeleeDPS", "*", 1f + 0.27f), Line("TriggerEffect_ModifyProtoData", 0, "LogicalTypeNuggetGuardian", "RangedDPS", "*", 1f + 0.27f) }, Named(Run("PlayerLevel=33"), "GT_")[0].Lines);
		// Levels above the maximum stay in the last tier.
		Assert.Equal(Line("TriggerEffect_QuestVarSet", "GT_PlayerTier", 4), Named(Run("PlayerLevel=55"), "GT_")[0].Lines[0]);
		// Level 19 must be below the starting level, as Init then returns before making any GT_
		// trigger.
		Assert.Empty(Named(Run("PlayerLevel=19"), "GT_"));
	}
}
