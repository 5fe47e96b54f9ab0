/*
 * Scales Gaia's nugget guardians to the player's level: PreInit stores the PlayerLevel variable,
 * capped at _gtMaxPlayerLevel, and Init reads that stored level, so it must come after PreInit.
 */
using System;

public partial class RMScript
{
	private void UtilsGT_PreInit()
	{
		_gtPlayerLevel = Math.Min(VariableGet("PlayerLevel", _gtStartingPlayerLevel), _gtMaxPlayerLevel);
	}

	private void UtilsGT_Init()
	{
		// Levels below the starting level have no tier.
		if (_gtPlayerLevel < _gtStartingPlayerLevel)
			return;

		// Integer division; the tests expect level 33 to give tier 2.
		int tier = (_gtPlayerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier;
		CreateTrigger("GT_" + _gtCurrentTrackingIndex++, true, true);
		TriggerEffect_QuestVarSet(_gtPlayerTier, tier);
		// Gaia's nugget guardians grow with the tier.
		TriggerEffect_ModifyProtoData(0, "LogicalTypeNuggetGuardian", "Hitpoints", "+", _gtNuggetHp[tier]);
		TriggerEffect_ModifyProtoData(0, "LogicalTypeNuggetGuardian", "MeleeDPS", "*", 1f + _gtNuggetMeleeDps[tier]);
		TriggerEffect_ModifyProtoData(0, "LogicalTypeNuggetGuardian", "RangedDPS", "*", 1f + _gtNuggetRangedDps[tier]);
	}
}
