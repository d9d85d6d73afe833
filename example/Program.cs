// The start: builds the scene, then plays the commands typed on standard input; the end of input quits.
using System;
using UnityEngine;

Scene.Build();
string line;
while ((line = Console.ReadLine()) != null) Scene.Do(line);
Engine.Quit();
