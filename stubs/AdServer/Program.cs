// Runs the ad server stand-in: AdServer <port> <list.xml> <image folder>, until the process is stopped.
using System;
using System.IO;
using System.Threading;

class Program
{
	static int Main(string[] args)
	{
		int port;
		if (args.Length != 3 || !int.TryParse(args[0], out port) || !File.Exists(args[1]) || !Directory.Exists(args[2]))
		{
			Console.Error.WriteLine("usage: AdServer <port> <list.xml> <image folder>");
			return 2;
		}
		AdServer server = new AdServer(port, Path.GetFullPath(args[1]), Path.GetFullPath(args[2]));
		server.Start();
		Console.WriteLine("ad server stand-in on " + server.baseUrl + "/ (list: POST, images: GET /<file>)");
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}
}
