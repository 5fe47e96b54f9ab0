/*
 * Changes one player's proto data through triggers: each method opens a new active trigger that
 * runs immediately, named CT_ with the next m_CurrentCTTriggerIndex, and the ModifyProtoData
 * effects called after it go into that trigger. Bonus fractions become factors of 1 plus the
 * fraction, so 0 leaves a value unchanged.
 */
using System.Collections.Generic;

public partial class RMScript
{
	// Multipliers are bonuses: 0.5 is +50%.
	private void UtilsCT_ModifyUnitHealth(int player, string proto, float addHitpoints, float hitpointsMultiplier)
	{
		CreateTrigger("CT_" + m_CurrentCTTriggerIndex++, true, true);
		TriggerEffect_ModifyProtoData(player, proto, "Hitpoints", "+", addHitpoints);
		TriggerEffect_ModifyProtoData(player, proto, "Hitpoints", "*", 1f + hitpointsMultiplier);
	}

	private void UtilsCT_ModifyUnitRangedDPS(int player, string proto, float addDamage, float vsInfantry, float vsCavalry, float vsBuildings)
	{
		CreateTrigger("CT_" + m_CurrentCTTriggerIndex++, true, true);
		TriggerEffect_ModifyProtoData(player, proto, "RangedDPS", "+", addDamage);
		// With vsBuildings 0.5 the factor is 1.5, the value the legendary test expects for guard
		// towers.
		TriggerEffect_ModifyProtoData(player, proto, "RangedDPSVsInfantry", "*", 1f + vsInfantry);
		TriggerEffect_ModifyProtoData(player, proto, "RangedDPSVsCavalry", "*", 1f + vsCavalry);
		TriggerEffect_ModifyProtoData(player, proto, "RangedDPSVsBuildings", "*", 1f + vsBuildings);
	}

	// Each listed unit costs the player 1 pop, so its population falls to 0 when they are gone.
	private void UtilsCT_ForcePlayerPopCosts(int player, List<string> protos)
	{
		CreateTrigger("CT_" + m_CurrentCTTriggerIndex++, true, true);
		foreach (string proto in protos)
		{
			TriggerEffect_ModifyProtoData(player, proto, "PopCost", "=", 1f);
		}
	}
}
