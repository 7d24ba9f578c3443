// The host's part: builds the scene, makes the engine's calls, lets time pass.
using System;
using UnityEngine;

Scene scene = new Scene();
scene.zone.SendMessage("OnTriggerEnter", scene.player);
Console.WriteLine($"player entered: cursor visible {Cursor.visible}");
foreach (string code in args.Length > 0 ? args : new[] { "1234", "0000" })
    Console.WriteLine($"{code}: played [{scene.Press(code)}]; {State()}");
Time.Advance(5f);
Console.WriteLine($"5 seconds later: {State()}");
scene.zone.SendMessage("OnTriggerExit", scene.player);
Console.WriteLine($"player left: cursor visible {Cursor.visible}");

string State() => $"Door active {scene.door.activeSelf}, Light active {scene.light.activeSelf}";
