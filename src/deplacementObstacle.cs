/*
 * Moves each obstacle along its local z axis by a per-frame step picked from the level and
 * Game.vitesseNormale. When it touches an object tagged "miammiam", the obstacle destroys itself
 * and adds a point. The static score and scoreAffichage are shared with other scripts, which can
 * also lower them.
 */
using UnityEngine;

public class deplacementObstacle : MonoBehaviour {
	
	public static float deplacement ;
	public static int score;
	public static int scoreAffichage = 20;

	void Update () {
		
		// Here the vitesseNormale flag doubles the multiplier. Example: level 2 gives 6 instead of 3.
		switch(Game.niveauEnCours)
		{
		case 1 :
			if(Game.vitesseNormale == true)
			{
				deplacement = Time.deltaTime * 3;
			}
			else
			{
				deplacement = Time.deltaTime * 1.5f;
			}
			break;
		case 2 :
			if(Game.vitesseNormale == true)
			{
				deplacement = Time.deltaTime * 6;
			}
			else
			{
				deplacement = Time.deltaTime * 3;
			}
			break;
		case 3 :
			if(Game.vitesseNormale == true)
			{
				deplacement = Time.deltaTime * 10;
			}
			else
			{
				deplacement = Time.deltaTime * 5;
			}
			break;
		}
		// For a level outside 1 to 3 the switch sets nothing, so the last static step is reused.
		transform.Translate(0,0,deplacement);
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if(other.tag == "miammiam")
		{
			Destroy(gameObject);
			score ++;
			if(score == 7 || score == 22)
			{
				Sond.SonJouer = 4;
			}
			if(score == 12 || score == 27)
			{
				Sond.SonJouer = 11;
			}
			if(score == 17 || score == 32)
			{
				Sond.SonJouer = 12;
			}
			// Every other score gets the plain pickup sound, so each pickup sets exactly one code.
			if (score != 7 && score != 12 && score != 17 && score != 22 && score != 27 && score != 32)
			{
				Sond.SonJouer = 3;
			}
			// scoreAffichage starts at 20 and rises only once score passes it: score 21 lifts it
			// to 21.
			if (score > scoreAffichage)
			{
				scoreAffichage ++;
			}
		}
	}

}
