// The start: plays the game from scene 0, one typed command a line (see README.md).
using System;
using UnityEngine;

public static class Program {

	public static void Main(string[] args){
		Commands.Start(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		Console.WriteLine(Commands.Status());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Console.WriteLine(Commands.Run(line));
	}
}
