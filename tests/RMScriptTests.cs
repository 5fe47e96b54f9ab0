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
			string[] parts = variable.Split('=');
			map.SetVariable(parts[0], parts[1]);
		}
		map.Main();
		return map;
	}

	private static string Line(string call, params object[] args)
	{
		string[] texts = Array.ConvertAll(args, a => Convert.ToString(a, CultureInfo.InvariantCulture));
		return call + "(" + string.Join(", ", texts) + ")";
	}

	private static List<Trigger> Named(RMScript map, string part)
	{
		return map.Triggers.FindAll(t => t.Name.Contains(part));
	}

	private static string Area(RMScript map, string areaName)
	{
		return map.GetAreaID(areaName).ToString();
	}

	// Timers of every wave's spawn groups, 5 seconds apart from the wave's start.
	private static List<string> GroupTimers(RMScript map, int groups, int groupsOfWave6)
	{
		List<string> timers = new List<string>();
		for (int i = 1; i <= 20; i++)
		{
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
		Assert.Contains("SetMapLighting(False)", map.Log);
		Assert.DoesNotContain("SetDayNigthCycle(False)", map.Log);
		List<Trigger> waves = Named(map, "WAVE_");
		Assert.Equal(20, waves.Count);
		for (int i = 1; i <= 20; i++)
		{
			Assert.Equal("WAVE_" + i, waves[i - 1].Name);
			Assert.Equal(Line("TriggerCondition_Timer", map.StartDelay + (i - 1) * map.WaveInterval), waves[i - 1].Lines[0]);
		}

		List<Trigger> groups = Named(map, "WA_");
		Assert.Equal(GroupTimers(map, 3, 2), groups.ConvertAll(t => t.Lines[0]));
		string spearman = Line("TriggerEffect_UnitCreate", 2, "In_Inf_Spearman", Area(map, "Quest_Area_A"));
		Assert.Equal(new List<string> { Line("TriggerCondition_Timer", map.StartDelay), Line("TriggerCondition_QuestVarCheck", "ATTACK_COMPLETE", "==", 0), spearman, spearman, spearman, Line("TriggerEffect_AttackMove", 2, Area(map, "Quest_Area_A"), Area(map, "Player1")) }, groups[0].Lines);
		Assert.Equal(Line("TriggerEffect_AttackMove", 2, Area(map, "Quest_Area_C"), Area(map, "Quest_Area_E")), groups[2].Lines[5]);
		Assert.Equal(new List<string> { Line("TriggerEffect_FlareMinimap", 1, 10, Area(map, "Quest_Area_E"), "true") }, Named(map, "FlareMiniMapTrigger")[0].Lines);
	}
}
