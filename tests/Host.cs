// Plays Unity's part for the tests: a new scene, frames, and what the stand-ins print.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	public static void NewScene ()
	{
		Application.LoadLevel("test");
		File.Delete("PlayerPrefs.txt");
	}

	public static void Frames (int count, float deltaTime = 0.3f)
	{
		for (int i = 0; i < count; i++) GameObject.PlayFrame(deltaTime);
	}

	public static string Output (Action action)
	{
		var writer = new StringWriter();
		var standard = Console.Out;
		Console.SetOut(writer);
		try { action(); } finally { Console.SetOut(standard); }
		return writer.ToString();
	}
}
