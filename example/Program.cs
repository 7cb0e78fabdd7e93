// The start: loads scene 0 on the engine stand-in with the saved values as they are, then runs
// typed lines from standard input until it ends (see README.md).
using System;
using UnityEngine;

public static class Program {
	public static void Main () {
		Engine.loader = level => Scene0.Build ();
		Engine.LoadScene (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Console.Write (Commands.Do (line));
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("cannot read: " + line);
			}
		}
	}
}
