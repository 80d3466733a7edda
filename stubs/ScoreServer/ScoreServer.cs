// Stand-in for the game's score server (leaderboard.php), which is not here and is not rebuilt: a
// console program on 127.0.0.1 at the port given as its argument. A GET of /leaderboard.php with n
// and s records that name and score; every answer lists all recorded scores, one "name,score" line
// each, highest first. See README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

public static class ScoreServer {

	public static void Main (string[] args) {
		Serve (Start (int.Parse (args[0])));
	}

	public static HttpListener Start (int port) {
		HttpListener listener = new HttpListener ();
		listener.Prefixes.Add ("http://127.0.0.1:" + port + "/");
		listener.Start ();
		Console.WriteLine ("Score server on http://127.0.0.1:" + port + "/leaderboard.php");
		return listener;
	}

	public static void Serve (HttpListener listener) {
		List<KeyValuePair<string, int>> scores = new List<KeyValuePair<string, int>> ();
		while (true) {
			HttpListenerContext context = listener.GetContext ();
			string name = context.Request.QueryString["n"];
			int score;
			if (context.Request.Url.AbsolutePath == "/leaderboard.php" && name != null && int.TryParse (context.Request.QueryString["s"], out score))
				scores.Add (new KeyValuePair<string, int> (name, score));
			byte[] body = Encoding.UTF8.GetBytes (string.Concat (scores.OrderByDescending (s => s.Value).Select (s => s.Key + "," + s.Value + "\n")));
			context.Response.OutputStream.Write (body, 0, body.Length);
			context.Response.Close ();
		}
	}
}
