// Stand-in for the Game Center plug-in, a sign-in and leaderboard service that is not rebuilt: it
// prints the score and the board it was given. See README.md.

public class GameCenterBinding {

	public static void reportScore (long score, string leaderboardId) {
		System.Console.WriteLine ("Game Center: score " + score + " reported to " + leaderboardId);
	}
}
