/*
 * Starts a score server on a free loopback port for each test, serving on a background thread,
 * then drives LeaderboardSave and Leaderboard against its URL. One test checks that a save posts
 * the stored name and bank once and opens the Leaderboard level. The other checks the score lists
 * and the offline message.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// Sending and showing scores against the score server stand-in, each test on a new server of its own.
public class LeaderboardTests : Scene {
	string url;

	public LeaderboardTests () {
		int port = FreePort ();
		HttpListener listener = ScoreServer.Start (port);
		new Thread (() => ScoreServer.Serve (listener)) { IsBackground = true }.Start ();
		url = "http://127.0.0.1:" + port + "/leaderboard.php";
	}

	/// <summary>
	/// Binding port 0 lets the OS pick an unused port, which is read back and released so the
	/// server can take it.
	/// </summary>
	static int FreePort () {
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop ();
		return port;
	}

	[Fact]
	public void SaveSendsNameAndBankOnceThenLoadsTheLeaderboard () {
		MainCamera ();
		PlayerPrefs.SetString ("PlayerName", "Bo");
		PlayerPrefs.SetInt ("Bank", 1234);
		LeaderboardSave save = Cube ("save").AddComponent<LeaderboardSave> ();
		save.serverURL = url + "?";
		Click (save.gameObject);
		Click (save.gameObject);
		Assert.Equal ("Leaderboard", Application.loadedLevelName);
		// A second save with a bank of 0 adds nothing. The server still holds only Bo's single
		// entry, even though the first button was clicked twice.
		PlayerPrefs.SetInt ("Bank", 0);
		Cube ("broke", 3).AddComponent<LeaderboardSave> ().serverURL = url + "?";
		Click (GameObject.Find ("broke"));
		Assert.Equal ("Bo,1234\n", new WWW (url).text);
	}

	[Fact]
	public void LeaderboardListsNamesAndScoresOrSaysToGoOnline () {
		new WWW (url + "?n=Al&s=5");
		new WWW (url + "?n=Bo&s=70");
		Leaderboard board = Make ("board").AddComponent<Leaderboard> ();
		Leaderboard offline = Make ("offline").AddComponent<Leaderboard> ();
		board.serverURL = url;
		// Nothing listens on this fresh port, so this board's request fails.
		offline.serverURL = "http://127.0.0.1:" + FreePort () + "/leaderboard.php";
		foreach (Leaderboard b in new[] { board, offline }) {
			b.scoreNames = Make ("names").AddComponent<TextMesh> ();
			b.scorePoints = Make ("points").AddComponent<TextMesh> ();
		}
		Frames (0.2f);
		Assert.Equal ("Bo\nAl\n", board.scoreNames.text);
		Assert.Equal ("70\n5\n", board.scorePoints.text);
		Assert.Equal ("* Please go online to access the leaderboard *", offline.scoreNames.text);
	}
}
