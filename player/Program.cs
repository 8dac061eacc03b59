// The player: does Unity's part for the game's scripts. It loads the loading scene (which opens Stage_3_00),
// then reads one command a line from standard input until EOF or `quit`, echoing each as "> command":
//   tap TAG | press TAG [X Y] | release | key NAME | wait SECONDS | state | pause-app | resume-app | quit
// (see Commands.cs). Debug.Log output goes to standard output.
//
//   dotnet run --project player [-- --data DIR]
//
// --data DIR: the save folder (Application.persistentDataPath, where User.ihs lives); default ./save under the
// current directory. The folder is created if missing.
using System;

static class Program
{
	public static int Main(string[] args)
	{
		string data = "save";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
			else
			{
				Console.Error.WriteLine("usage: dotnet run --project player [-- --data DIR]");
				return 2;
			}
		}
		Commands.Boot(data);

		string line;
		while ((line = Console.In.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.Out.WriteLine("> " + line);
			if (line == "quit") break;
			string output = Commands.Execute(line);
			if (output.Length > 0) Console.Out.WriteLine(output);
		}
		Console.Out.Flush();
		return 0;
	}
}
