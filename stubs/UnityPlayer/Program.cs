// Stand-in for the Unity player: loads the first scene (one GameObject "GameManage" with the GameManage
// component) and runs frames. Options: --frames N (600), --input FILE (tap script), --data DIR
// (Application.persistentDataPath, ./savedata), --seed N (UnityEngine.Random).
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int frames = 600;
		string data = "savedata";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--frames": frames = int.Parse(args[i + 1]); break;
				case "--input": Engine.LoadScript(args[i + 1]); break;
				case "--data": data = args[i + 1]; break;
				case "--seed": UnityEngine.Random.InitState(int.Parse(args[i + 1])); break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		Application.persistentDataPath = Path.GetFullPath(data);

		AppDomain.CurrentDomain.Load("Game");
		if (Engine.LoadFirstScene() == null)
		{
			Console.Error.WriteLine("GameManage is missing from the build: the first scene cannot start.");
			return 1;
		}
		Engine.RunUntil(frames);
		Console.WriteLine("frame " + Engine.frameCount + ", scene " + Application.loadedLevelName);
		return 0;
	}
}
