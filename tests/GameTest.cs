using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, as the engine does, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays scene-script lines through the example's ScenePlayer, as the start command does.</summary>
public abstract class GameTest
{
	protected readonly List<string> output = new List<string>();
	readonly ScenePlayer player = new ScenePlayer();

	protected GameTest()
	{
		EngineHost.Reset();
		EngineHost.Output = output.Add;
	}

	/// <summary>Plays the lines; none may fail to read or throw.</summary>
	protected void Play(string lines)
	{
		player.Run(lines);
		Assert.DoesNotContain(output, line => line.StartsWith("error") || line.StartsWith("line") || line.StartsWith("scene object"));
	}

	protected static T Get<T>(string name)
	{
		return EngineHost.Named(name).GetComponent<T>();
	}

	protected static string Repeat(string line, int times)
	{
		return string.Concat(System.Linq.Enumerable.Repeat(line + "\n", times));
	}
}
