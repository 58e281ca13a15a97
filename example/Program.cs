// The start: loads the main menu, then reads one command a line from standard input until the
// game quits or the input ends.
using System;
using UnityEngine;

Engine.Output.WriteLine (Host.Usage);
Host.Begin ();
for (string line = Console.ReadLine (); line != null && Host.Run (line); line = Console.ReadLine ()) {
}
