// A plain stand-in for the game's random map host: it records what the script asks (log, status text,
// triggers with their lines) so that a run or a test can read it, and decides nothing for the script.
using System;
using System.Collections.Generic;
using System.Globalization;

public class Class
{
	public readonly string Name;

	public Class(string name)
	{
		Name = name;
	}
}

public class ClassDistanceConstraint
{
	public readonly string Name;
	public readonly Class ConstrainedClass;
	public readonly int Distance;

	public ClassDistanceConstraint(string name, Class constrainedClass, int distance)
	{
		Name = name;
		ConstrainedClass = constrainedClass;
		Distance = distance;
	}
}

public class Trigger
{
	public readonly string Name;
	public readonly bool IsActive;
	public readonly List<string> Lines = new List<string>();

	public Trigger(string name, bool isActive)
	{
		Name = name;
		IsActive = isActive;
	}
}

public abstract class RandomMap
{
	// The map being made; the static trigger calls act on it.
	private static RandomMap m_Current;

	public readonly List<string> Log = new List<string>();
	public readonly List<Trigger> Triggers = new List<Trigger>();
	public string StatusText;
	public string region;

	private readonly List<int> m_PlayerTeam = new List<int>();
	private readonly List<bool> m_PlayerHuman = new List<bool>();
	private readonly List<int> m_PlayerCiv = new List<int>();
	private readonly List<string> m_Areas = new List<string>();
	private readonly Dictionary<string, string> m_Variables = new Dictionary<string, string>();
	private readonly Dictionary<string, int> m_TechIDs = new Dictionary<string, int>();
	private Trigger m_CurrentTrigger;

	protected RandomMap()
	{
		m_Current = this;
	}

	public abstract void Main();

	// Lobby and scenario, set by the host before Main: players in order from player 0 (Gaia), named areas
	// and the scenario's variables.
	public void AddPlayer(int team, bool isHuman, int civ)
	{
		m_PlayerTeam.Add(team);
		m_PlayerHuman.Add(isHuman);
		m_PlayerCiv.Add(civ);
	}

	public void AddArea(string areaName)
	{
		m_Areas.Add(areaName);
	}

	public void SetVariable(string name, string value)
	{
		m_Variables[name] = value;
	}

	public int cNumberPlayers
	{
		get { return m_PlayerTeam.Count; }
	}

	public int GetPlayerTeam(int player)
	{
		return m_PlayerTeam[player];
	}

	public bool IsPlayerHuman(int player)
	{
		return m_PlayerHuman[player];
	}

	public int GetPlayerCiv(int player)
	{
		return m_PlayerCiv[player];
	}

	public T VariableGet<T>(string name, T defaultValue)
	{
		string value;
		if (!m_Variables.TryGetValue(name, out value))
			return defaultValue;
		return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
	}

	public int GetAreaID(string areaName)
	{
		int id = m_Areas.IndexOf(areaName);
		Log.Add(Call("GetAreaID", areaName) + " = " + id);
		return id;
	}

	public int GetTechID(string techName)
	{
		int id;
		if (!m_TechIDs.TryGetValue(techName, out id))
		{
			// An unknown name gets the next number from 1, in order of first request, so these ids
			// depend on the order of calls.
			id = m_TechIDs.Count + 1;
			m_TechIDs.Add(techName, id);
		}
		Log.Add(Call("GetTechID", techName) + " = " + id);
		return id;
	}

	public void GetTerrain(string name)
	{
		region = name.Split(' ')[0];
		Log.Add(Call("GetTerrain", name));
	}

	public void InitializeFromScenario(string file)
	{
		Log.Add(Call("InitializeFromScenario", file));
	}

	public void SetSkipBeautify(bool skip)
	{
		Log.Add(Call("SetSkipBeautify", skip));
	}

	public void PlaceExternalObjects(Class objectClass, int count)
	{
		Log.Add(Call("PlaceExternalObjects", objectClass.Name, count));
	}

	public void SetMapLighting(bool isRepeat)
	{
		Log.Add(Call("SetMapLighting", isRepeat));
	}

	public void SetDayNigthCycle(bool isRepeat)
	{
		Log.Add(Call("SetDayNigthCycle", isRepeat));
	}

	public void AddDPSHandlers(bool isRepeat, bool isElite, bool isLegendary, int team)
	{
		Log.Add(Call("AddDPSHandlers", isRepeat, isElite, isLegendary, team));
	}

	public void SetStatusText(string text, float progress)
	{
		StatusText = text;
	}

	public void Info(string text)
	{
		Log.Add(Call("Info", text));
	}

	public static void CreateTrigger(string name, bool isActive = true, bool runImmediately = false, bool isLooping = false, int priority = 4, bool isHidden = false, bool isMinimized = false)
	{
		// Only the name and the active flag are kept here, while the running at once, looping,
		// priority, hidden and minimized settings the game's call takes are dropped, so no test
		// can see them.
		m_Current.m_CurrentTrigger = new Trigger(name, isActive);
		m_Current.Triggers.Add(m_Current.m_CurrentTrigger);
	}

	public static void SwitchToTrigger(string name)
	{
		m_Current.m_CurrentTrigger = m_Current.Triggers.Find(t => t.Name == name);
	}

	public static void TriggerCondition_Timer(float seconds)
	{
		AddLine("TriggerCondition_Timer", seconds);
	}

	public static void TriggerCondition_QuestVarCheck(string questVar, string op, int value)
	{
		AddLine("TriggerCondition_QuestVarCheck", questVar, op, value);
	}

	public static void TriggerCondition_PlayerPopulation(int player, string op, int value)
	{
		AddLine("TriggerCondition_PlayerPopulation", player, op, value);
	}

	public static void TriggerCondition_PlayerUnitCount(int player, string type, string op, int value)
	{
		AddLine("TriggerCondition_PlayerUnitCount", player, type, op, value);
	}

	public static void TriggerEffect_SetTechStatus(int player, int tech, int status)
	{
		AddLine("TriggerEffect_SetTechStatus", player, tech, status);
	}

	public static void TriggerEffect_FlareMinimap(int player, int seconds, string area, string visible)
	{
		AddLine("TriggerEffect_FlareMinimap", player, seconds, area, visible);
	}

	public static void TriggerEffect_UnitCreate(int player, string proto, string area)
	{
		AddLine("TriggerEffect_UnitCreate", player, proto, area);
	}

	public static void TriggerEffect_QuestVarSet(string questVar, int value)
	{
		AddLine("TriggerEffect_QuestVarSet", questVar, value);
	}

	public static void TriggerEffect_ModifyProtoData(int player, string proto, string field, string relation, float value)
	{
		AddLine("TriggerEffect_ModifyProtoData", player, proto, field, relation, value);
	}

	public static void TriggerEffect_AttackMove(int player, string fromArea, string toArea)
	{
		AddLine("TriggerEffect_AttackMove", player, fromArea, toArea);
	}

	private static void AddLine(string call, params object[] args)
	{
		m_Current.m_CurrentTrigger.Lines.Add(Call(call, args));
	}

	// The line recorded for a call: "Name(arg, arg, ...)".
	private static string Call(string call, params object[] args)
	{
		string[] texts = new string[args.Length];
		for (int i = 0; i < args.Length; i++)
			texts[i] = Convert.ToString(args[i], CultureInfo.InvariantCulture);
		return call + "(" + string.Join(", ", texts) + ")";
	}
}
