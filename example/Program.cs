// The start: builds the scene, then plays it from the commands typed on standard input.
using System;

Scene.Build();
Console.WriteLine("Title screen. Commands: click NAME, hold NAME SECONDS, move X Y SECONDS, key KEY, touch A B, send NAME METHOD, score N, wait SECONDS, show");
string line;
while ((line = Console.ReadLine()) != null) Commands.Run(line);
