// Stand-in for the three web hosts the game names, on 127.0.0.1, told apart by the Host header:
// the licence server (always refuses), the word-list database (a small database in a folder) and the
// licence-text host (files from the same folder). Usage: WebServer PORT FOLDER
namespace WebServer;

public static class Program
{
	public static void Main(string[] args) => Start(int.Parse(args[0]), args[1]).WaitForShutdown();

	/// <summary>Starts listening on 127.0.0.1 (port 0 takes a free one; the address is in Urls).</summary>
	public static WebApplication Start(int port, string folder)
	{
		var builder = WebApplication.CreateSlimBuilder();
		builder.Logging.ClearProviders();
		var app = builder.Build();
		app.Urls.Add($"http://127.0.0.1:{port}");
		string lists = Path.Combine(folder, "vocfiles");
		Directory.CreateDirectory(lists);

		app.Run(async context =>
		{
			var request = context.Request;
			string host = request.Host.Host, path = request.Path.Value ?? "";
			var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
			string Field(string name) => form?[name].ToString() ?? "";
			string Stored(string title) => Path.Combine(lists, Path.GetFileName(title));

			string answer = null;
			if (host == "www.vocworld.example")
				answer = path switch
				{
					"/vocworld/registration.php" or "/vocworld/deregistration.php" => "KeyWrong",
					"/vocworld/asregstart.php" => "mail",
					"/vocworld/registrationchange.php" => "noMatch",
					_ => null
				};
			else if (host == "www.wordlist-server.example")
				switch (path)
				{
					case "/checkfiletitel.php":
						answer = File.Exists(Stored(Field("titel"))) ? "exists" : "OK";
						break;
					case "/vocfiles/savevocfile.php":
						await File.WriteAllTextAsync(Stored(Field("titel")), Field("data"));
						answer = "OK";
						break;
					case "/vocfiles/searchvocfile.php":
						answer = string.Concat(Directory.GetFiles(lists, "*.txt").Select(Path.GetFileName).Order()
							.Where(t => t.Contains(Field("titel"), StringComparison.OrdinalIgnoreCase))
							.Where(t => Field("lang1") == "" || t.StartsWith(Field("lang1") + "-"))
							.Select(t => t + "\r"));
						break;
					case "/vocfiles/getvocfile.php":
						answer = File.Exists(Stored(Field("titel"))) ? await File.ReadAllTextAsync(Stored(Field("titel"))) : "";
						break;
					case "/vocfiles/ratevocfile.php":
						await File.AppendAllTextAsync(Stored(Field("titel")) + ".rated", "1\n");
						answer = "OK";
						break;
					case "/vocfiles/badvocfile.php":
						await File.AppendAllTextAsync(Stored(Field("titel")) + ".reported", Field("mail") + "\n");
						answer = "OK";
						break;
				}
			else if (host == "www.vocab-app.example" && (path == "/eula/EN.txt" || path == "/eula/DE.txt"))
			{
				string file = Path.Combine(folder, "eula", Path.GetFileName(path));
				if (File.Exists(file)) answer = await File.ReadAllTextAsync(file);
			}

			if (answer == null) context.Response.StatusCode = 404;
			else await context.Response.WriteAsync(answer);
		});
		app.Start();
		return app;
	}
}
