public partial class RMScript
{
	private bool UtilsCH_IsCivMatching(int player, int civ)
	{
		return GetPlayerCiv(player) == civ;
	}

	/// <summary>
	/// The civ indexes m_CivUnitPrefix: civ 7 gives "In_Bldg_Fortress"; a civ past row 7 throws.
	/// </summary>
	private string UtilsCH_GetFortress(int player)
	{
		return m_CivUnitPrefix[GetPlayerCiv(player)] + "_Bldg_Fortress";
	}

	private string UtilsCH_GetGuardtower(int player)
	{
		return m_CivUnitPrefix[GetPlayerCiv(player)] + "_Bldg_GuardTower";
	}

	private int UtilsCH_GetMiscTechByTypeAndAge(int player, MiscTechType type, int age)
	{
		return GetTechID(m_CivUnitPrefix[GetPlayerCiv(player)] + "_" + type + "_Age" + age);
	}

	// Age 1 is the civ's start tech, ages 2 to 4 its m_TechData_Age columns; -1 for any other age.
	private int UtilsCH_GetAgeTechID(int player, int age)
	{
		int civ = GetPlayerCiv(player);
		if (age == 1)
			return m_TechData_Start[civ];
		if (age >= 2 && age <= 4)
			return m_TechData_Age[civ, age - 2];
		return -1;
	}

	private void UtilsCH_UpgradeTech(int player, RMScript.TechLevelSet set, float time, bool bUseTimer = false)
	{
		// Level is 0-based: level 0 asks for the start tech, level 3 for m_TechData_Age column 2;
		// any other level adds no trigger and leaves the index unchanged.
		int techId = UtilsCH_GetAgeTechID(player, set.Level + 1);
		if (techId == -1)
			return;

		// Runs immediately only without a timer; with bUseTimer it waits for the timer condition
		// added next.
		CreateTrigger("CH_" + m_CurrentCHTriggerIndex++, true, !bUseTimer);
		if (bUseTimer)
		{
			TriggerCondition_Timer(time);
		}
		TriggerEffect_SetTechStatus(player, techId, m_TechStatusActive);
	}
}
