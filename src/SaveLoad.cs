/*
 * Keeps a three-slot high-score table in PlayerPrefs. Save inserts Game.scoreTotal at the slot
 * Load found, so Load must run first.
 */
using UnityEngine;

public class SaveLoad : MonoBehaviour {
	
	public static int[] BestScores = new int[3];
	public static string[] NomBestScore = new string[3];
	public static int ScorePosition;
	public static bool Highscore;
	
	public static void Save()
	{
		if(Highscore)
		{
			// Drops slot 0 and shifts the slots up to ScorePosition down by one: [10,20,30] with
			// 25 becomes [20,25,30].
			for(int i = 0; i < ScorePosition; i++)
			{
				BestScores[i] = BestScores[i+1];
				NomBestScore[i] = NomBestScore[i+1];
			}
			BestScores[ScorePosition] = Game.scoreTotal;
			NomBestScore[ScorePosition] = Game.nom;
		}

		
		for(int i = 0 ; i < 3 ; i++)
		{
			PlayerPrefs.SetInt("score:"+i, BestScores[i]);
			PlayerPrefs.SetString("nom:"+i, NomBestScore[i]);
		}
		
		PlayerPrefs.Save();
	}
	
	public static void Load()
	{
		for(int i = 0 ; i < 3 ; i++)
		{
			BestScores[i] = PlayerPrefs.GetInt("score:"+i);
			NomBestScore[i] = PlayerPrefs.GetString("nom:"+i);
		}
		Highscore = false;
		
		Debug.Log(Highscore);
		for(int i = 0 ; i < 3 ; i++)
		{

			

			if(Game.scoreTotal > BestScores[i])
			{
				Debug.Log(Highscore);
				// With no break, this ends at the highest slot beaten: 25 against [10,20,30] gives
				// 1.
				ScorePosition = i;
				Highscore = true;
			}

		}

	}

}
