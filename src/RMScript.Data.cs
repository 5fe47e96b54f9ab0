using System.Collections.Generic;

public partial class RMScript
{
	public class TerrainData
	{
	}

	public class AnimalCollective
	{
	}

	public enum TerrainPickerRegionType
	{
	}

	public class TechLevelSet
	{
		// 0-based: level 1 is age 2.
		public int Level { get; private set; }

		public TechLevelSet(int level)
		{
			Level = level;
		}
	}

	private bool _bIsLegendary;
	private bool _bIsRepeat;
	private bool _bIsElite;
	private bool _isMapCoop;
	private int _mainPlayerId;
	private int _coopPlayerId;
	private int _gtPlayerLevel;
	// The last wave starts at StartDelay + (AmountOfWaves - 1) * WaveInterval seconds, before the
	// 22 minute attack-complete timer.
	public readonly int AmountOfWaves = 20;
	public readonly float StartDelay = 60f;
	public readonly float WaveInterval = 60f;
	/// <summary>
	/// Unit prefix of each civ, lined up by index with m_TechData_Start. Row 5 is the British civ of
	/// SetWallsAndTowersToAgeS and row 7 the enemy's; the other rows are placeholders.
	/// </summary>
	private string[] m_CivUnitPrefix = new string[] { "Civ0", "Civ1", "Civ2", "Civ3", "Civ4", "Br", "Civ6", "In" };
}

public enum MiscTechType
{
	TechWAL,
	TechTOW
}

public class UnitDataSet
{
	public string UnitName { get; private set; }
	public int Copies { get; private set; }

	public UnitDataSet(string unitName, int copies)
	{
		UnitName = unitName;
		Copies = copies;
	}
}

public class WaveDataSet
{
	public int WaveIndex { get; private set; }
	public List<UnitDataSet> UnitData { get; private set; }
	public int GroupCount { get; private set; }
	public float GroupInterval { get; private set; }
	public List<string> SpawnLocList { get; private set; }
	public List<string> TargetLocList { get; private set; }

	public WaveDataSet(int waveIndex, List<UnitDataSet> unitData, int groupCount, float groupInterval, List<string> spawnLocList, List<string> targetLocList)
	{
		WaveIndex = waveIndex;
		UnitData = unitData;
		GroupCount = groupCount;
		GroupInterval = groupInterval;
		SpawnLocList = spawnLocList;
		TargetLocList = targetLocList;
	}
}
