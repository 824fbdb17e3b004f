// The host: starts the game at the main menu on the stand-in engine and plays it as a user would, printing what the game does.
using System;
using UnityEngine;

Player.Builder = Scenes.Build;
Player.Load("mainmenu");
Console.WriteLine("started: " + Application.loadedLevelName);
Player.RunUntil(() => GameObject.Find("play").GetComponent<tk2dButton>().enabled, 5);
Console.WriteLine("the title has dropped in at " + GameObject.Find("txt").transform.position + "; Play is on");
Player.Click(GameObject.Find("play").transform.position);
Console.WriteLine("Play clicked, loaded: " + Application.loadedLevelName);
Player.RunUntil(() => Application.loadedLevelName == "scene1", 10);
Console.WriteLine("the intro's titles have grown, loaded: " + Application.loadedLevelName);
Player.Frame();
Player.Click(GameObject.Find("t1").transform.position);
Console.WriteLine("level 1 chosen, the loading bar fills");
Player.RunUntil(() => Application.loadedLevelName != "scene1", 10);
Console.WriteLine("loaded: " + Application.loadedLevelName);
