/*
 * Downloads the leader board when the scene starts and fills two text meshes, one with names and
 * one with scores, line for line. Start runs as a coroutine that shows a loading message until the
 * request finishes and an offline message on error.
 */
using UnityEngine;
using System.Collections;
using System;

// onscreen leaderboard that downloads the scores from the server

 [Serializable]
public class Leaderboard : MonoBehaviour
{
    public string serverURL;
	public TextMesh scoreNames;
    public TextMesh scorePoints;
	
	
	public Leaderboard (){
    serverURL = "http://www.scores.example/leaderboard.php?n=sampleplayer&s=4";
}
	
	// Use this for initialization
	public virtual IEnumerator  Start (){
		scorePoints.text = "";
		scoreNames.text = "Loading Leader board scores...";
		
		var  www = new WWW(serverURL);
        yield return www;
		
		if (www.error != null)
        {
           scoreNames.text = "* Please go online to access the leaderboard *";
        }
        else
        {         
			var  data = www.text;
			var  entities = data.Split(("\n"[0]));
			var  i = 0;
			var  lineCount = 0;
			lineCount = entities.Length;
			var  names = "";
			var  scores = "";
			// Each line is a name,score pair. The loop stops before the last split piece, which is
			// empty when the text ends in a newline, and it skips lines with no comma.
			for (i = 0;i < lineCount - 1;i++)
			{
				var  fields = entities[i].Split((","[0]));
				if (fields.Length > 1)
				{
					names = names + (fields[0]);
					scores = scores + (fields[1]);
					names = names + ("\n");
					scores = scores + ("\n");
				}
			}
			scoreNames.text = names;
			scorePoints.text = scores;
		}
	}
}
