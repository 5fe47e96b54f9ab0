using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	public Dictionary<string, RMScript.TerrainData> terrainList = new Dictionary<string, RMScript.TerrainData>();
	public Dictionary<RMScript.TerrainPickerRegionType, RMScript.AnimalCollective> animalList = new Dictionary<RMScript.TerrainPickerRegionType, RMScript.AnimalCollective>();
	private Class playerGroupingClass = new Class("player Grouping");
	private string m_PopupTextResourceBonus = "{61954}";
	private int m_CurrentCTTriggerIndex = 1001;
	private int m_CurrentCHTriggerIndex = 1001;
	private int m_TechStatusActive = 2;
	private int m_TechStatusObtainable = 1;
	private int[] m_TechData_Start = new int[] { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
	/// <summary>
	/// Each row holds one tech per age step, and the rows line up by index with m_TechData_Start.
	/// Keep all of these arrays at 8 rows.
	/// </summary>
	private int[,] m_TechData_Age = new int[,] { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } };
	private int[,] m_TechData_ChampionAge = new int[,] { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } };
	/// <summary>
	/// A value of -1 marks an age with no dummy tech for that row.
	/// </summary>
	private int[,] m_TechData_DummyAge = new int[,] { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
	private int _gtCurrentTrackingIndex = 1001;
	private readonly int _gtLevelsPerTier = 5;
	private readonly int _gtMaxPlayerLevel = 40;
	/// <summary>
	/// These arrays are indexed per tier and hold 5 entries each. Tiers start at level 20, so with 5
	/// levels per tier, levels 20 to 40 give tiers 0 to 4; they must stay aligned with _gtLevelsPerTier
	/// and the tier lookup.
	/// </summary>
	private readonly float[] _gtNuggetHp = new float[] { 150f, 180f, 225f, 450f, 700f };
	private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
	private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };
	private readonly string _gtPlayerTier = "GT_PlayerTier";
	private readonly int _gtStartingPlayerLevel = 20;
	private int m_CurrentCampIndex = 1001;
	private int m_CurrentGroupIndex = 1001;
	private int m_CurrentForceCompleteIndex = 1;
	private int m_CurrentObjectIndex = 1;
	private int m_CurrentAreaIndex = 1;
	private int m_MaxPopAllowed = 180;

	private void AddSpecialEnemyBoosts(bool bIsElite, bool bIsLegendary, int nTeam, bool upgradeTech)
	{
		// The loop starts at 1, so player 0 is never boosted.
		for (int i = 1; i < cNumberPlayers; i++)
		{
			if (GetPlayerTeam(i) == nTeam && !IsPlayerHuman(i))
			{
				// All Repeats have a Stronger Main Base
				UtilsCT_ModifyUnitHealth(i, UtilsCH_GetFortress(i),15000f, 0f); 
				
				// Legendaries have Stronger Towers and Walls.
				if (bIsLegendary)
				{
					UtilsCT_ModifyUnitRangedDPS(i, UtilsCH_GetFortress(i), 0f, 0.5f, 0.5f, 0.5f);
				}
				
				if (bIsLegendary)
				{
					UtilsCT_ModifyUnitHealth(i, UtilsCH_GetGuardtower(i), 5000f, 0f);
					UtilsCT_ModifyUnitRangedDPS(i, UtilsCH_GetGuardtower(i), 0f, 0.5f, 0.5f, 0.5f);
				}

				// The SetWallsAndTowersToAgeS variable takes priority over the elite and legendary
				// Age 4 wall and tower techs; only one of the two paths runs.
				if (VariableGet("SetWallsAndTowersToAgeS", false))
				{
					SetWallsAndTowersToAgeS(i);
				}
				else if (bIsElite || bIsLegendary)
				{
					// Set Enemies to Age 4 for Elites and Legendaries
					// As they May have Stronger Towers and Walls, Walls need their own attack Techs
					// to keep the stat edge
					CreateTrigger("p" + i + "setWallsAndTowersToAge4",true,true);
					// Wall and tower techs for ages 1 to 4 are all set active, which is status 2,
					// inside the one trigger created just above.
					for (int age = 1 ; age <= 4; age++ )
					{
						TriggerEffect_SetTechStatus(i,UtilsCH_GetMiscTechByTypeAndAge(i,MiscTechType.TechWAL,age),m_TechStatusActive);
						TriggerEffect_SetTechStatus(i,UtilsCH_GetMiscTechByTypeAndAge(i,MiscTechType.TechTOW,age),m_TechStatusActive);
					}
				}

				if(upgradeTech)
				{
					// UpgradeTech(playerId, age, timeToUpgrade).
					float normalRepeatAgeUpTime = 8 * 60;
					float eliteRepeatAgeUpTime = 15 * 60;
					float eliteLegendaryRepeatAgeUpTime = 20 * 60;
					float legendaryRepeatAgeUpTime = 30 * 60;
					// Legendary halves every age-up delay. For example, the age 2 delay drops from
					// 480 s to 240 s, and the age 5 delay drops from 1800 s to 900 s.
					if (bIsLegendary)
					{
						normalRepeatAgeUpTime = 4 * 60;
						eliteRepeatAgeUpTime = 7.5f * 60f;
						eliteLegendaryRepeatAgeUpTime = 10 * 60;
						legendaryRepeatAgeUpTime = 15 * 60;
					}
					
					// TechLevelSet takes a 0-based level, so level 1 is age 2 and level 4 is age
					// 5.
					RMScript.TechLevelSet age2 = new RMScript.TechLevelSet(1);
					RMScript.TechLevelSet age3 = new RMScript.TechLevelSet(2);
					RMScript.TechLevelSet age4 = new RMScript.TechLevelSet(3);
					RMScript.TechLevelSet age5 = new RMScript.TechLevelSet(4);
					
					UtilsCH_UpgradeTech(i,age2,normalRepeatAgeUpTime,true);
					UtilsCH_UpgradeTech(i,age3,eliteRepeatAgeUpTime,true);
					UtilsCH_UpgradeTech(i,age4,eliteLegendaryRepeatAgeUpTime,true);
					UtilsCH_UpgradeTech(i,age5,legendaryRepeatAgeUpTime,true);
				}
			}
		}
	}
	
	private void SetWallsAndTowersToAgeS(int playerId)
	{
		CreateTrigger("p" + playerId + "setWallsAndTowersToAgeS",true,true);
		// The tech IDs are the ones named in each line's comment.
		TriggerEffect_SetTechStatus(playerId,53,m_TechStatusActive);//WallUpgradeMedium
		TriggerEffect_SetTechStatus(playerId,54,m_TechStatusActive);//WallUpgradeStr
		TriggerEffect_SetTechStatus(playerId,268,m_TechStatusActive);//Tower Upgrades

		// Civ 5 gets its own tower and wall tech set in place of the generic wall techs. Tech 302
		// is applied on both paths.
		if (UtilsCH_IsCivMatching(playerId, 5))
		{
			TriggerEffect_SetTechStatus(playerId,1502,m_TechStatusActive);//British Tower Upgrades Plus Wall Defense
			TriggerEffect_SetTechStatus(playerId,1503,m_TechStatusActive);//British Tower Range Upgrades
			TriggerEffect_SetTechStatus(playerId,1504,m_TechStatusActive);//British Tower Attack Upgrades
			TriggerEffect_SetTechStatus(playerId,302,m_TechStatusActive);//British Tower RapidFire Upgrade
		}
		else
		{
			TriggerEffect_SetTechStatus(playerId,57,m_TechStatusActive);//Wall Defense
			TriggerEffect_SetTechStatus(playerId,58,m_TechStatusActive);//Wall Attack
			TriggerEffect_SetTechStatus(playerId,59,m_TechStatusActive);//Wall Range
			TriggerEffect_SetTechStatus(playerId,302,m_TechStatusActive);//Tower RapidFire Upgrade
		}
	}

	private void ForcePlayerAgeUp(int playerId, int age, bool upgradeTech)
	{
		if (upgradeTech)
		{
			RMScript.TechLevelSet ageSet = new RMScript.TechLevelSet(age - 1);
			UtilsCH_UpgradeTech(playerId, ageSet, 0);
		}

		// Ages below 1 skip the forced age techs. Any upgradeTech request has already been queued
		// above this check.
		if (age < 1)
			return;

		// The trigger name holds the age and the player, so each player and age pair gets a
		// distinct trigger.
		CreateTrigger("UtilsSelmevo_Force_Age_"+age+"_P" + playerId,true,true,false,4,false,false);
		// Ages 2 up to the target age are set active in order. Civ 2 never receives these techs,
		// and civ 5 skips them when the target is age 2.
		for (int currentAge=2; currentAge <= age; currentAge++)
		{
			if (UtilsCH_IsCivMatching(playerId, 2) || (age == 2 && UtilsCH_IsCivMatching(playerId, 5)))
				break;

			TriggerEffect_SetTechStatus(playerId, UtilsCH_GetAgeTechID(playerId, currentAge),m_TechStatusActive);
		}
	}
	
	public override void Main()
	{
		UtilsGT_PreInit();
		
		SetStatusText("", 0.01f);

		// Read Script Variables
		_bIsLegendary = VariableGet("IsLEGENDARY", false);
		_bIsRepeat = VariableGet("IsREPEAT", false);
		_bIsElite = VariableGet("bIsELITE", false);
		

		// Wave Survive Function specific variables	
		string scenarioFile = VariableGet("scenarioFile", "Selmevo/B05/B05_S41_Sword.age4scn");
		// An empty scenarioFile variable aborts setup before any terrain or trigger is created. A
		// missing variable falls back to the default path instead.
		if (string.IsNullOrEmpty(scenarioFile))
		{
			SetStatusText("Failed to load. Invalid scenarioFile.", 1f);
			return;
		}
		
		//Initialize and setup Random Terrains
		GetTerrain("Greek Inland");

		InitializeFromScenario(scenarioFile);
		
		SetSkipBeautify(true);

		////////////////
		// Quest Targets
		////////////////
		Class objectiveClass = new Class ("questTargets");
		new ClassDistanceConstraint ("quest target constraint", objectiveClass, 30);
		
		PlaceExternalObjects(objectiveClass, 5);

		UtilsGT_Init();
		
		// Initialize settings based on scenario variables
		_mainPlayerId = VariableGet("MainPlayerID", -1);
		// MainPlayerID of -1 means the variable is not set, so player 1 is used.
		if(_mainPlayerId == -1)
		{
			Info ("No MainPlayerID specified, defaulting to 1");
			_mainPlayerId = 1;
		}
		
		// Check if there's a co-op player for this map
		_coopPlayerId = VariableGet("CoopPlayerID", -1);
		// Co-op requires both a CoopPlayerID variable and a human in that slot. An AI in that slot
		// leaves co-op off and keeps the smaller wave groups.
		_isMapCoop = _coopPlayerId != -1 && IsPlayerHuman(_coopPlayerId);

		// Output of Map Settings
		if (_isMapCoop)
		{
			Info("MAP SETTINGS: " + "bIsREPEAT:["+_bIsRepeat.ToString()+"], " + "bIsELITE:["+_bIsElite.ToString()+"], " + "bIsLEGENDARY:["+_bIsLegendary.ToString()+"], " + "region:["+region+"], " + "MainPlayerID:["+_mainPlayerId+"], " + "CoopPlayerID:["+_coopPlayerId+"]");
		}
		else
		{
			Info("MAP SETTINGS: " + "bIsREPEAT:["+_bIsRepeat.ToString()+"], " + "bIsELITE:["+_bIsElite.ToString()+"], " + "bIsLEGENDARY:["+_bIsLegendary.ToString()+"], " + "region:["+region+"], " + "MainPlayerID:["+_mainPlayerId+"]");
		}
		// Set the map Lighting based on variables
		if (VariableGet("UseDayNigthCycle", false))
		{
			SetDayNigthCycle(_bIsRepeat);
		}
		else
		{
			SetMapLighting(_bIsRepeat);
		}
		
		// Add DPS Handlers for Variables to make the Difficulty
		AddDPSHandlers(_bIsRepeat, _bIsElite, _bIsLegendary, 1);

		// Try to set Walls and Towers to default to Age 4 (Enemies Only) for Elite Repeats and higher
		if(_bIsRepeat)
		{
			// The boosts apply only on repeats, and only to non-human players on team 1. The last
			// argument is false, so no timed age-up techs are queued from here.
			AddSpecialEnemyBoosts(_bIsElite, _bIsLegendary, 1, false);
		}
		
		SetupWaves();

		SetStatusText("Done.", 1f);
	}
	
	public void SetupWaves()
	{
		// SPAWN / TARGET AREAS
		string p1SpawnAreaString = UtilsAH_ConvertAreaToTriggerString("Player1"); // Player 1 resides here, Enemies will target Players 1 and 3 when guarding units.
		string p3SpawnAreaString = UtilsAH_ConvertAreaToTriggerString("Player3"); // Player 3 resides here, Enemies will target Players 1 and 3 when guarding units.
		string quest_Area_A_String = UtilsAH_ConvertAreaToTriggerString("Quest_Area_A"); // Enemies will spawn in this area and target this area
		string quest_Area_B_String = UtilsAH_ConvertAreaToTriggerString("Quest_Area_B"); // Enemies will spawn in this area and target this area
		string quest_Area_C_String = UtilsAH_ConvertAreaToTriggerString("Quest_Area_C"); // Enemies will spawn in this area and target this area
		string quest_Area_D_String = UtilsAH_ConvertAreaToTriggerString("Quest_Area_D"); // Enemies will spawn in this area and target this area
		string quest_Area_E_String = UtilsAH_ConvertAreaToTriggerString("Quest_Area_E"); // Players 1 AND 3 are here and will spawn units here, this is the AIStart as well.

		// Units without a fixed spawn point go to these three areas. Quest_Area_E is also the
		// AIStart fallback target.
		List<string> allPlayerSpawnList = new List<string> {p1SpawnAreaString, p3SpawnAreaString, quest_Area_E_String }; // Units that don't Spawn in specific locations will go here
		List<string> enemyFortressSpawnList = new List<string> {quest_Area_A_String, quest_Area_B_String, quest_Area_C_String, quest_Area_D_String}; // Specific Spawn locations
		
		// UNIT TYPES
		// Stick to these types.
		// These will provide a Unit Progression from Age 1 Early Game to Age 4 Mid Game.
		// NOTE: These Units are not Guaranteed to be from specific ages. Just a rough estimate.
		List<string> allUnits = new List<string> {"In_Inf_Spearman","In_Inf_GadaWarrior",
			"In_Arc_Ranger","In_Arc_Bowman",
			"In_Cav_Turanga","In_Arc_BladeChariot",
			"In_Arc_ElephantArcher",
			"In_Spc_Guru",
			"In_Sie_Ram",
			"In_Cav_WarElephant","In_Cav_Juggernaut"};
		
		// Force Pop Costs for the COMPUTER
		// Players have Full pop
		UtilsCT_ForcePlayerPopCosts(2, allUnits);
		
		// Flare for no Age Ups
		CreateTrigger ("FlareMiniMapTrigger", true, true);
		TriggerEffect_FlareMinimap(_mainPlayerId, 10, quest_Area_E_String, "true");

		// Flare for Other Players
		if(_isMapCoop)
		{ 
			TriggerEffect_FlareMinimap(_coopPlayerId, 10, quest_Area_E_String, "true");
		}
		
		// Default Wait for 22 minutes. If Major Allied Outpost at Quest_Area_E is not destroyed by the 22 minute mark, Mission Ends!
		SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(22*60, true));	
		
		// This gets Run when the Popcost of the Enemy reaches 0. (they Age Up)
		TriggerCondition_PlayerPopulation (2, "<", 1);
		TriggerEffect_UnitCreate(_mainPlayerId, "Qst_SpawnPoint1", p1SpawnAreaString); // Spawn Unit for Player 1 or Player 3 (both can be considered the same)

		// If this Triggers, Mission Ends
		SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(0, true));
		// No Units Needed for Victory for Player 1
		TriggerCondition_PlayerUnitCount(_mainPlayerId, "LogicalTypeNeededForVictory","==", 0);
		// No Units Needed for Victory for Player 3
		if(_isMapCoop)
		{
			TriggerCondition_PlayerUnitCount(_coopPlayerId, "LogicalTypeNeededForVictory","==", 0);
		}

		// If this Triggers, Mission Ends
		SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(0, true));
		// No Shrine In Player 4 (Gaia)
		// If this Returns Target Count 0, Mission Ends.
		TriggerCondition_PlayerUnitCount(4, "In_Bldg_Shrine", "==",0);
				

		/////////////////////////////////
		//WAVE TRIGGERS (in seconds)//
		/////////////////////////////////
		
		for(int i = 1; i <= AmountOfWaves; i++)
		{
			RandomMap.CreateTrigger ("WAVE_" + i);
			// Wave i fires at StartDelay + (i - 1) * WaveInterval, so wave 1 fires at StartDelay
			// exactly. The same formula is used again when the spawns are scheduled below, so each
			// wave's trigger and its spawn share one time; change one and the other must change
			// with it.
			float currentWaveTime = StartDelay + ((i - 1) * WaveInterval);
			TriggerCondition_Timer(currentWaveTime);
			//First Attack Start!!
			TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
			//Wave Counter
			TriggerEffect_QuestVarSet("WAVECOUNT", i);
			TriggerEffect_UnitCreate(_mainPlayerId, "AIStart", quest_Area_E_String); // Spawn Unit for Player 1
		}
			
		/////////////////////////////////
		//WAVE SPAWNS//
		/////////////////////////////////
		//Increase group and/or amount to add more enemy waves.// 
		//AIStart is the Target if no other target is found.
		//WaveInterval is differnce in time between Wave Spawns.
		//Unit Data is: Unit Name/Proto, Unit Copies, with these you can adjust Amount of things spawning.	
		//Group Count is the size of the wave
		//Group Interval is the Delay in between units being spawned in the wave.
		//Spawn Locations is the Enemy Target areas.
		//Target Location for first units in wave.

		List<WaveDataSet> waveDataList = new List<WaveDataSet>
		{
			// Wave 1
			new WaveDataSet(
				1,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_Spearman", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),


			// Wave 2
			new WaveDataSet(
				2,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Arc_Ranger", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),
			
			// Wave 3
			new WaveDataSet(
				3,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Cav_Turanga", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 4
			new WaveDataSet(
				4,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 5
			new WaveDataSet(
				5,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Arc_Bowman", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 6
			new WaveDataSet(
				6,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 1),
					new UnitDataSet("In_Sie_Ram", 1),
					new UnitDataSet("In_Spc_Guru", 1)
				},
				(_isMapCoop ? 3 : 2),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 7
			new WaveDataSet(
				7,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_Spearman", 3),
					new UnitDataSet("In_Arc_Ranger", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 8
			new WaveDataSet(
				8,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Arc_Bowman", 3),
					new UnitDataSet("In_Inf_GadaWarrior", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 9
			new WaveDataSet(
				9,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Cav_Turanga", 3),
					new UnitDataSet("In_Arc_ElephantArcher", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 10
			new WaveDataSet(
				10,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 3),
					new UnitDataSet("In_Arc_BladeChariot", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 11
			new WaveDataSet(
				11,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Cav_WarElephant", 1),
					new UnitDataSet("In_Sie_Ram", 1),
					new UnitDataSet("In_Inf_Spearman", 2),
					new UnitDataSet("In_Spc_Guru", 1)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 12
			new WaveDataSet(
				12,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 3),
					new UnitDataSet("In_Arc_Bowman", 3),
					new UnitDataSet("In_Cav_Turanga", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 13
			new WaveDataSet(
				13,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 3),
					new UnitDataSet("In_Arc_Ranger", 3),
					new UnitDataSet("In_Arc_BladeChariot", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 14
			new WaveDataSet(
				14,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Cav_WarElephant", 3),
					new UnitDataSet("In_Arc_ElephantArcher", 3),
					new UnitDataSet("In_Arc_BladeChariot", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 15
			new WaveDataSet(
				15,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 3),
					new UnitDataSet("In_Arc_BladeChariot", 3),
					new UnitDataSet("In_Spc_Guru", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 16
			new WaveDataSet(
				16,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 4),
					new UnitDataSet("In_Cav_Turanga", 4),
					new UnitDataSet("In_Arc_ElephantArcher", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 17
			new WaveDataSet(
				17,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 4),
					new UnitDataSet("In_Cav_WarElephant", 4),
					new UnitDataSet("In_Inf_Spearman", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 18
			new WaveDataSet(
				18,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Arc_BladeChariot", 4),
					new UnitDataSet("In_Arc_ElephantArcher", 3),
					new UnitDataSet("In_Arc_Bowman", 4)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 19
			new WaveDataSet(
				19,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 5),
					new UnitDataSet("In_Sie_Ram", 1),
					new UnitDataSet("In_Arc_Ranger", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			),

			// Wave 20
			new WaveDataSet(
				AmountOfWaves,
				new List<UnitDataSet>
				{
					new UnitDataSet("In_Inf_GadaWarrior", 4),
					new UnitDataSet("In_Arc_BladeChariot", 4),
					new UnitDataSet("In_Spc_Guru", 3)
				},
				(_isMapCoop ? 4 : 3),
				5.0f,
				enemyFortressSpawnList,
				allPlayerSpawnList
			)
		};
		
		foreach (var wdt in waveDataList)
		{
			// The start time here must match the WAVE_ trigger timer for the same index. WaveIndex
			// is 1-based, and the last entry uses AmountOfWaves, so the list and the trigger loop
			// stay the same length only while AmountOfWaves is 20.
			UtilsWA_SpawnWave(
				StartDelay + ((wdt.WaveIndex - 1) * WaveInterval),
				2,
				wdt.UnitData,
				wdt.GroupCount,
				wdt.GroupInterval,
				wdt.SpawnLocList,
				wdt.TargetLocList
			);
		}
	}
}
