using System.Collections.Generic;

public partial class RMScript
{
	// Group g spawns at startTime + g * groupInterval while the attack is not complete, at spawn area g
	// and toward target area g, each list taken in turn.
	private void UtilsWA_SpawnWave(float startTime, int player, List<UnitDataSet> unitData, int groupCount, float groupInterval, List<string> spawnLocList, List<string> targetLocList)
	{
		for (int g = 0; g < groupCount; g++)
		{
			string spawnArea = spawnLocList[g % spawnLocList.Count];
			CreateTrigger("WA_" + m_CurrentGroupIndex++);
			TriggerCondition_Timer(startTime + g * groupInterval);
			TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
			foreach (UnitDataSet unit in unitData)
			{
				for (int copy = 0; copy < unit.Copies; copy++)
				{
					TriggerEffect_UnitCreate(player, unit.UnitName, spawnArea);
				}
			}
			TriggerEffect_AttackMove(player, spawnArea, targetLocList[g % targetLocList.Count]);
		}
	}
}
