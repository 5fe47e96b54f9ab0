using System;

// Does the host's part: the lobby, the scenario's areas and its variables from NAME=VALUE arguments,
// then runs the script and prints what it asked of the host.
public static class Program
{
	public static void Main(string[] args)
	{
		RMScript map = new RMScript();
		map.AddPlayer(0, false, 0); // player 0: Gaia
		map.AddPlayer(0, true, 0);
		map.AddPlayer(1, false, 7);
		map.AddPlayer(0, true, 0);
		map.AddPlayer(1, false, 5);
		foreach (string area in new string[] { "Player1", "Player3", "Quest_Area_A", "Quest_Area_B", "Quest_Area_C", "Quest_Area_D", "Quest_Area_E" })
		{
			map.AddArea(area);
		}
		foreach (string arg in args)
		{
			int split = arg.IndexOf('=');
			map.SetVariable(arg.Substring(0, split), arg.Substring(split + 1));
		}

		map.Main();

		Console.WriteLine("Status: " + map.StatusText);
		foreach (string line in map.Log)
		{
			Console.WriteLine(line);
		}
		foreach (Trigger trigger in map.Triggers)
		{
			Console.WriteLine("Trigger " + trigger.Name + (trigger.IsActive ? "" : " (inactive)"));
			foreach (string line in trigger.Lines)
			{
				Console.WriteLine("\t" + line);
			}
		}
	}
}
