// Test helper: a new player with the example's scenes, driven by the example's typed commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests
{
	static class Play
	{
		static StringWriter output;

		/// <summary>
		/// Starts the program as a new process would, runs the commands and returns what they printed.
		/// </summary>
		public static string Start (params string[] commands)
		{
			Engine.Reset ();
			Gameoverscript.HighestScoreNew = 0;
			Console.SetOut (output = new StringWriter ());
			Example.Program.Start ();
			return More (commands);
		}

		/// <summary>
		/// Runs more commands in the same player and returns what they printed.
		/// </summary>
		public static string More (params string[] commands)
		{
			output.GetStringBuilder ().Clear ();
			foreach (string command in commands)
				Example.Program.Execute (command);
			return output.ToString ();
		}

		/// <summary>
		/// From the start screen, Play and one ball a number of pins.
		/// </summary>
		public static string[] Game (params int[] balls)
		{
			return new [] { "click Play", "wait 1" }.Concat (balls.SelectMany (Ball)).ToArray ();
		}

		/// <summary>
		/// A ball: it rolls straight, knocks the pins a second later, and ends as the ball is reset.
		/// </summary>
		public static IEnumerable<string> Ball (int pins)
		{
			return new [] { "roll 0", "wait 1", "knock " + pins, "wait 9" };
		}

		public static string Balls
		{
			get { return string.Join (" ", Example.Scenes.cells.Select (Example.Program.Cell)); }
		}

		public static string Totals
		{
			get { return string.Join (" ", Example.Scenes.totals.Select (Example.Program.Cell)); }
		}

		public static T Find<T> (string name) where T : Component
		{
			return UnityEngine.Object.FindObjectsOfType<T> ().Single (c => c.name == name);
		}
	}
}
