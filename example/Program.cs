using System.IO;

/// <summary>
/// Plays the engine's part for the game's scripts: `dotnet run --project example -- FILE` plays a
/// scene script on the engine stand-in and prints what the game shows.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			System.Console.Error.WriteLine("usage: dotnet run --project example -- FILE");
			return 2;
		}
		new ScenePlayer().Run(File.ReadAllText(args[0]));
		return 0;
	}
}
