// The start: it does Unity's part for the game. It loads scene 0, runs frames at a fixed step and reads one
// command a line from standard input; the README lists them. At the end of input the game quits, and its
// saved values are written, as Unity writes them on quitting.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each frame moves 0.05 seconds, so one second of game time is 20 frames.
	/// </summary>
	const float Step = 0.05f;

	public static void Main(string[] args)
	{
		Scenes.Register();
		// The first argument names the prefs file; without one, "game.prefs" is used.
		Host.Start(args.Length > 0 ? args[0] : "game.prefs");
		Host.Step(Step);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Blank lines are skipped and other lines are trimmed before they run.
			if (line.Trim().Length > 0)
				Run(line.Trim());
		}
		// Saved values are written only after standard input ends.
		PlayerPrefs.Save();
	}

	static void Run(string command)
	{
		// Splitting into at most two parts keeps spaces in the argument, so "hold Scroll View/All"
		// gives the verb "hold" and the object "Scroll View/All".
		string[] words = command.Split(new char[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1] : string.Empty;
		float seconds;
		KeyCode key;
		// The invariant culture makes "wait 1.5" read the dot as a decimal point on every system.
		if (words[0] == "wait" && float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
			Host.Run(seconds, Step);
		else if (words[0] == "key" && Enum.TryParse(arg, out key))
		{
			Host.ReleaseKey(key);
			Host.Step(Step);
		}
		else if (words[0] == "show")
			Show();
		else if (words[0] == "hold" || words[0] == "release" || words[0] == "aim" || words[0] == "walk")
			Act(words[0], Find(arg));
		else
		{
			// Any other command is taken whole as an object name; an unknown name prints "no such
			// object", and a found one that Touch refuses prints "not shown".
			GameObject go = Find(command);
			if (go != null && !Host.Touch(go))
				Console.WriteLine("not shown: " + command);
			Host.Step(Step);
		}
	}

	static GameObject Find(string name)
	{
		GameObject go = Host.Find(name);
		if (go == null)
			Console.WriteLine("no such object: " + name);
		return go;
	}

	static void Act(string verb, GameObject go)
	{
		if (go == null)
			return;
		if (verb == "aim")
			Scenes.Aim(go);
		else if (verb == "walk")
		{
			// A walk stops after 600 steps (30 game seconds). Walk moves the player at most 4 ×
			// 0.05 = 0.2 units per step, so the walk covers at most 120 units before giving up.
			for (int i = 0; i < 600 && !Scenes.Walk(go, Step); i++)
				Host.Step(Step);
		}
		else if (!Host.Press(go, verb == "hold"))
			Console.WriteLine("not shown: " + go.name);
		Host.Step(Step);
	}

	/// <summary>The screen in words, then every label shown, with its path.</summary>
	static void Show()
	{
		Console.WriteLine("screen: " + Screens(GameR.gameState) + " (scene " + Application.loadedLevelName + ")");
		foreach (GameObject go in Host.Objects)
		{
			UILabel label = go.GetComponent<UILabel>();
			// Only active labels are printed, with newlines replaced so each label takes one
			// output line.
			if (label != null && go.activeInHierarchy)
				Console.WriteLine("  " + Host.PathOf(go) + ": " + label.text.Replace("\n", " "));
		}
	}

	static string Screens(GameState state)
	{
		Dictionary<GameState, string> words = new Dictionary<GameState, string> {
			{ GameState.LOADING, "loading" }, { GameState.MENU, "main menu" }, { GameState.EXIT, "exit panel" },
			{ GameState.LEVEL, "level selection" }, { GameState.LEVELSELECT, "the map's level" }, { GameState.MODE, "mode choice" },
			{ GameState.WEAPON, "hub, weapons" }, { GameState.EQUIP, "hub, equipment" }, { GameState.SHOP2, "hub, shop" },
			{ GameState.Attribute, "hub, attributes" }, { GameState.SETTING, "settings" }, { GameState.UPGRADEDEFENSE, "upgrade" },
			{ GameState.SHOPCOINS, "coin shop" }, { GameState.RECOMMANDEQUIPED, "recommended equipment" }, { GameState.KEFU, "customer service" },
			{ GameState.EXCHANGE, "exchange" }, { GameState.NEWPGIFT, "new player's gift" }, { GameState.GAMEPLAY, "playing" },
			{ GameState.PAUSE, "paused" }, { GameState.WPTJ, "weapon offer" }, { GameState.QGAMEOVER, "game over" },
			{ GameState.PROGRESS, "loading the menu" } };
		string text;
		// Any state missing from the table prints its enum name.
		return words.TryGetValue(state, out text) ? text : state.ToString();
	}
}
