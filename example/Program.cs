// Plays the Unity engine's part for the game's scripts: starts at the menu, then reads one command a
// line from standard input (tap X Y, drag X1 Y1 X2 Y2 S, escape, wait S, look) and prints what the
// engine and the scripts print. Ends at the end of its input or when the game quits.
using UnityEngine;

Player.Start("MainScene1");
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	Player.Run(line);
}
