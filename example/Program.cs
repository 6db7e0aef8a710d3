// Starts the game on the engine stand-in at its first scene and plays it from commands typed one a line
// (README.md lists them). Quit in the game, or the end of the input, ends the program.
using System;
using UnityEngine;

bool quit = false;
Application.quitting += () => quit = true;
Host.Start ();
string line;
while (!quit && (line = Console.ReadLine ()) != null) Engine.Guard (line, () => Host.Run (line));
