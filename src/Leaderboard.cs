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
			var  b = 0;
			b = entities.Length;
			var  nams = "";
			var  scor = "";
			for (i = 0;i < b - 1;i++)
			{
				var  datas = entities[i].Split((","[0]));
				if (datas.Length > 1)
				{
					nams = nams + (datas[0]);
					scor = scor + (datas[1]);
					nams = nams + ("\n");
					scor = scor + ("\n");
				}
			}
			scoreNames.text = nams;
			scorePoints.text = scor;
		}
	}
}
