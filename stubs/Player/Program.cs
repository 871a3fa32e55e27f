// The host example: starts the engine stand-in at level 0 and runs one typed command a line from standard input.
using System;

namespace Player
{
	public static class Program
	{
		public static void Main()
		{
			Host.Start();
			string line;
			while (!Host.Finished && (line = Console.ReadLine()) != null)
				Console.Write(Host.Run(line));
		}
	}
}
