/*
 * Plays the game's sounds from the object's AudioSource. Other scripts set the static SonJouer to
 * a code, and the next Update plays the matching clip and resets the code to 0. Only one request
 * is served per frame, and a later write before Update replaces an earlier one.
 */
using UnityEngine;

public class Sond : MonoBehaviour {
	
	public static bool vroumvroumAJouer;
	public AudioClip menu;
	public AudioClip jeu;
	public AudioClip perdMinion;
	public AudioClip dead;
	public AudioClip gagner;
	public AudioClip toucherMinonJaune;
	public AudioClip toucherMeme;
	public AudioClip estceQueCestEnervant;
	public AudioClip vroumvroum;
	public AudioClip fesse;
	public AudioClip baston;
	public	static int SonJouer;

	
	void Start () 
	{
		// Code 1 makes the first Update start the menu clip.
		SonJouer = 1;
		vroumvroumAJouer = true;
		}
	void Update () 
	{

		// Codes 3, 4, 5, 11 and 12 play over whatever is sounding, and the others stop it first.
		// Codes 7 and 9 play the same clip.
		switch(SonJouer)
		{
		case 1 :
			audio.Stop();
			audio.PlayOneShot(menu);
			SonJouer = 0;
			break;
		case 2 :
			audio.Stop();
			audio.PlayOneShot(jeu);
			SonJouer = 0;
			break;
		case 3 :
			audio.PlayOneShot(toucherMinonJaune);
			SonJouer = 0;
			break;
		case 4 :
			audio.PlayOneShot(estceQueCestEnervant);
			SonJouer = 0;
			break;
		case 5 :
			audio.PlayOneShot(toucherMeme);
			SonJouer = 0;
			break;
		case 6 :
			audio.Stop();
			audio.PlayOneShot(gagner);
			SonJouer = 0;
			break;
		case 7 :
			audio.Stop();
			audio.PlayOneShot(perdMinion);
			SonJouer = 0;
			break;
		case 8 :
			audio.Stop();
			audio.PlayOneShot(dead);
			SonJouer = 0;
			break;
		case 9 :
			audio.Stop();
			audio.PlayOneShot(perdMinion);
			SonJouer = 0;
			break;
		case 10 :
			audio.Stop();
			audio.PlayOneShot(vroumvroum);
			SonJouer = 0;
			break;
			
		case 11 :
			audio.PlayOneShot(baston);
			SonJouer = 0;
			break;
			
		case 12 :
			audio.PlayOneShot(fesse);
			SonJouer = 0;
			break;
		}
			
		}
	
}
