using UnityEngine;

public class deplacementMeme : MonoBehaviour {
	
	private float vitesseMeme;
	public static int nbVie;
	public AudioClip sonToucheMeme; //nom du son lorsqu'on l'attrape
	
	
	private bool son;

	// Update is called once per frame
	void Update () 
	{

		// Per-level speed, scaled by deltaTime so it stays frame-rate independent. For a level
		// outside 1–3, the previous value is kept (0 at first).
		switch(Game.niveauEnCours)
		{
		case 1 :
			if(Game.vitesseNormale == true)
			{
				vitesseMeme = Time.deltaTime * 4f;
			}
			else
			{
				vitesseMeme = Time.deltaTime * 6f;
			}
			break;
		case 2 :
			if(Game.vitesseNormale == true)
			{
				vitesseMeme = Time.deltaTime * 7f;
			}
			else
			{
				vitesseMeme = Time.deltaTime * 12f;
			}
			break;
		case 3 :
			if(Game.vitesseNormale == true)
			{
				vitesseMeme = Time.deltaTime * 12f;
			}
			else
			{
				vitesseMeme = Time.deltaTime * 20f;
			}
			break;
		}
		transform.Translate(0,0,vitesseMeme);

		if(son == true)
		{
			son = false;
			audio.clip = sonToucheMeme;
			audio.Play();
		}

	}
	
	void OnTriggerEnter(Collider other)
	{

		// Catching this object costs a life and a point. The displayed score only drops while
		// score stays at 20 or above.
		if(other.tag == "miammiam")
		{
			Destroy(gameObject);
			nbVie--;
			deplacementObstacle.score --;
			Sond.SonJouer = 5;

			if (deplacementObstacle.score >= 20)
			{
				deplacementObstacle.scoreAffichage --;
			}
			Game.vitesseNormale = false;
			// Normal speed is left until the timer, set to 5 seconds from now.
			Game.timerRalentissement = Time.time + 5;

		}
	}

}
