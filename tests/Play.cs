/*
 * Gives the tests their shared means of playing the game. Start writes the given prefs lines to a
 * temp file, captures console output and boots the game. Do runs commands and returns the status
 * after the last one, and ToLevel clicks from the menu into a level. Find, Get and Shown look
 * objects up by name in the engine's list, and Said hands back and empties the captured output.
 */
using System;
using System.IO;
using System.Linq;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {

	// Starts the game as `dotnet run --project example` does and plays it through the example's
	// commands.
	static class Play {
		public static StringWriter output;

		public static void Start(params string[] prefs){
			string file = null;
			if (prefs.Length > 0) {
				// Each string is one "key=value" line, as in the prefs file that PlayerPrefs
				// writes; with no prefs no file is passed and nothing is stored.
				file = Path.GetTempFileName();
				File.WriteAllLines(file, prefs);
			}
			// A new start of the program has its statics afresh.
			GameOver.brake = false;
			output = new StringWriter();
			Console.SetOut(output);
			Commands.Start(file);
		}

		public static string Do(params string[] commands){
			string status = null;
			foreach (string command in commands)
				status = Commands.Run(command);
			return status;
		}

		public static void ToLevel(int train, int mission, int level){
			Do("click GUIManager.OnPlay", "click GUIManager.SelectTrain" + train, "click GUIManager.mission" + mission);
			// Drops the output of the menu clicks so the next Said holds only what the level start
			// logged.
			Said();
			Do("click GUIManager.Level" + level, "show");
		}

		public static GameObject Find(string name){
			// Throws if no object has the name, and takes the first one if several share it.
			return Engine.objects.First(o => o.name == name);
		}

		public static T Get<T>(string name){
			return Find(name).GetComponent<T>();
		}

		public static bool Shown(string name){
			return Find(name).activeSelf;
		}

		public static string Said(){
			string said = output.ToString();
			output.GetStringBuilder().Clear();
			return said;
		}
	}
}
