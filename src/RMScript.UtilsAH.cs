public partial class RMScript
{
	private string UtilsAH_ConvertAreaToTriggerString(string areaName)
	{
		return GetAreaID(areaName).ToString();
	}

	// Returns the new trigger's name, so that more conditions can be added after SwitchToTrigger.
	private string UtilsAH_AddTrigger_ATTACK_COMPLETE(float time, bool isActive)
	{
		string triggerName = "ATTACK_COMPLETE_" + m_CurrentForceCompleteIndex++;
		CreateTrigger(triggerName, isActive);
		if (time > 0)
		{
			TriggerCondition_Timer(time);
		}
		TriggerEffect_QuestVarSet("ATTACK_COMPLETE", 1);
		return triggerName;
	}
}
