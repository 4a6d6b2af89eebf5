using UnityEngine;

public class Game : MonoBehaviour {

	public static int niveauEnCours ;
	public static string nom;
	public static bool vitesseNormale = false;
	public    static float timerRalentissement ;
	public Texture2D texturePresentation;
	public Texture2D textureMenu;
	public GUISkin skinMinionGentil;
	public GUISkin skinMinionMechant;
	public GUISkin skinBoutonPlay;
	public GUISkin skinBoutonAgain;
	public GUISkin skinBoutonMenu;
	public GUISkin skinBoutonQuit;
	public GUISkin boutonNext;
	public GUISkin boutonScore;
	public GUISkin boutonEntrer;

	public GUIStyle couleur;
	public GUIStyle passageNiveau;
	public GUIStyle ecritureScore;
	public GUIStyle ecriture1er;
	public GUIStyle ecriture2eme;
	public GUIStyle ecriture3eme;

	public Texture2D textureMenuGentil;
	public Texture2D textureMenuMechant;
	public Texture2D textureWin;
	public Texture2D textureLoose;
	public Texture2D textureDead;
	public Texture2D textureScore;
	public Texture2D textureScoreFinal;
	public Texture2D textureHighscore;
	public Texture2D textureHighscoreNom;
	public Texture2D design;
	public Texture2D textureQuitFinal;
	public Texture2D textureChargement1;
	public Texture2D textureChargement2;
	public Texture2D textureChargement3;
	public Texture2D textureChargement4;
	public Texture2D textureChargement5;
	public Texture2D textureChargement6;
	public Texture2D textureChargement7;
	public Texture2D textureChargement8;
	public Texture2D textureVie3;
	public Texture2D textureVie2;
	public Texture2D textureVie1;

	public GameObject terrain;
	public GameObject minion;
	public GameObject minionPrincipal;
	public GameObject vieux	;
	

	private float timerDelay;
	private float timerJeu;
	private float chargement = 0;
	private int meme = 0; 
	float timeApparitionMeme = 0; 
	float delaiApparitionMeme; // l'objet meme apparait toutes les delaiApparitionMeme secondes
	private int minionN = 0; 
	float timeApparitionMinion = 0; 
	float delaiApparitionMinion;
	private int niveau = 0;
	private int affichageNiveau;
	private bool afficherTexture;
	private float pause ;
	private int deplacementNiveau = 0;
	private float vitesseDeplacementNiveau = 0;
	private float deplacementMinionViolet = 0;
	private string  state = "presentation";
	private float timerPresentation = 3.0f;
	private float timerQuit = 0.0f;
	private int etatPourNom = 0;
	private int scoreLevel1 = 0;
	private int scoreLevel2 = 0;
	private int scoreLevel3 = 0;
	public static int scoreTotal = 0;
	
	

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {

		switch (state)
		{
		case "jeuMechant":
			UpdateJeuMechant();
			break;
		}
	}

	void OnGUI()
	//Choix du menu
	{
		switch(state)
		{	case "presentation" :
				OnGUIPresentation();
				break;
			case "menu" :
				OnGUIMenu();
				break;
			case "score" :
				OnGUIScore();
				break;
			case "consigneMechant" :
				OnGUIConsigneJeuMechant();
				break;
			case "chargement" :
				OnGUIChargement();
				break;
			case "jeuMechant" :
				
				OnGUIAffichageJeuMechant();
				break;
			case "winMechant" :
				
				OnGUIWinMechant();
				break;
			case "looseMechant" :
				
				OnGUILooseMechant();
				break;
				case "deadMechant" :
				
				OnGUIDeadMechant();
				break;
			case "winFinal" :
				
				OnGUIWinFinal();
				break;
			case "quit" :
				
				OnGUIQuit();
				break;
			case "EntrerScore" :
				OnGUINewHighScore();
				break;
		}
	}
	void OnGUIPresentation(){
		//afficher le texture de presentation pendant 3 secondes
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), texturePresentation);
		
		// timerPresentation is compared with Time.time, which counts from startup, so the splash
		// screen lasts until 3 s after launch rather than 3 s after it is first drawn.
		if (timerPresentation< Time.time ){
					state = "menu";
		}
		}
	void OnGUIMenu(){
		//Afficher le menu principal avec le bouton pour acceder au jeu
		//Afficher le menu principal avec le bouton pour acceder au highscore
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureMenu);




		GUI.skin = skinMinionGentil;
		if(GUI.Button(new Rect(Screen.width/2-400,Screen.height/2  - 45,250,300), "")){
		}

		GUI.skin = skinMinionMechant;
		if(GUI.Button(new Rect(Screen.width/2+60,Screen.height/2  -250,400,500), "")){
			state = "consigneMechant";
		}
		GUI.skin = boutonScore;
		if(GUI.Button(new Rect(10,Screen.height - 89,180,80), "")){
			state = "score";
		}
		
		GUI.skin = skinBoutonQuit;
		if(GUI.Button(new Rect(Screen.width - 190,Screen.height - 89,180,80), "")){
			state = "quit" ;
			// Asks for quit sound 9; Application.Quit is called once the 5 s delay set in
			// timerQuit has passed.
			Sond.SonJouer = 9;
			timerQuit = Time.time +5; //délai avant de quitter le jeu
		}
		
	}
	void OnGUIScore(){


		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureHighscore);
		// The saved table is reloaded on every OnGUI call while this screen is open, which may be
		// several times per frame.
		SaveLoad.Load();
		for (int i = 0; i <3 ; i++)
		{
			// Slot 2 is shown as first place, slot 1 as second and slot 0 as third. The loop draws
			// the same labels three times over.
			GUI.Label(new Rect(Screen.width/2+200,Screen.height /2 + 10,300,50), SaveLoad.NomBestScore[0],ecriture3eme);
			GUI.Label(new Rect(Screen.width/2-360,Screen.height /2 -  20,300,50), SaveLoad.NomBestScore[1],ecriture2eme);
			GUI.Label(new Rect(Screen.width/2-90,Screen.height /2 - 80,300,50), SaveLoad.NomBestScore[2],ecriture1er);
			GUI.Label(new Rect(Screen.width/2+250,Screen.height /2 + 70,300,50), SaveLoad.BestScores[0].ToString(),ecriture3eme);
			GUI.Label(new Rect(Screen.width/2-310,Screen.height /2 + 40,300,50), SaveLoad.BestScores[1].ToString(),ecriture2eme);
			GUI.Label(new Rect(Screen.width/2-30,Screen.height /2 - 30,300,50), SaveLoad.BestScores[2].ToString(),ecriture1er);
		}

				
		GUI.skin = skinBoutonMenu;
		if(GUI.Button(new Rect(Screen.width-200,Screen.height - 100,180,80), "")){
			state = "menu";
		}
	}
	void OnGUIConsigneJeuMechant(){
		//afficher la consigne du jeu
		//le bouton pour démarer le jeu
		// le bouton back pour retourner au menu principal
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureMenuMechant);
		
		
		GUI.skin = skinBoutonPlay;
		if(GUI.Button(new Rect(Screen.width/2-280,Screen.height  - 100,180,80),"")){
			state = "chargement";
			// niveau = 1 is held through the loading screen and consumed by UpdateJeuMechant once
			// the level 1 banner pause ends.
			niveau = 1;
		}	
		
		GUI.skin = skinBoutonMenu;
		if(GUI.Button(new Rect(Screen.width/2+80,Screen.height  - 100,180,80), "")){
			state = "menu";
		}
	}
	void OnGUIChargement(){
		//montrer pendant 6 secondes une texture de second plan 
	
		// OnGUI runs once for each GUI event; the time is counted at the repaint, once a frame.
		if (Event.current.type == EventType.Repaint){
			chargement += Time.deltaTime;
		}
		if (chargement >= 0 && chargement<= 0.5f){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureChargement1);
		}
		if (chargement >= 0.5 && chargement <= 1.0f){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureChargement2);
		}
		if (chargement >= 1.0f && chargement <= 1.5f){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureChargement3);
		}
		if (chargement >= 1.5f && chargement <= 2.0f){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureChargement4);
		}
		if (chargement >= 2.0f && chargement <= 2.5f){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureChargement5);
		}
		if (chargement >= 2.5f && chargement <= 3.0f){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureChargement6);
		}
		if (chargement >= 3.0f && chargement <= 3.5f){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureChargement7);
		}
		if (chargement >= 3.5f && chargement <= 6){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureChargement8);

		}
		// Resets chargement so the next loading screen starts from zero again, and gives a 1.5 s
		// level 1 banner before play.
		if (chargement > 6){
		chargement = 0;
			state = "jeuMechant";
			affichageNiveau = 1;
			pause = Time.time + 1.5f;
			afficherTexture = true;
		}

	}
void  UpdateJeuMechant(){

		// Sond.vroumvroumAJouer acts as a one-shot latch: it is cleared here so the sound 10 request is
		// made only once per banner pause, not every frame.
		if (((affichageNiveau == 1) && (pause> Time.time) && Sond.vroumvroumAJouer) ||((affichageNiveau == 2) && (pause> Time.time) && Sond.vroumvroumAJouer) ||(affichageNiveau == 3) && (pause > Time.time) && Sond.vroumvroumAJouer)
						{
							Sond.vroumvroumAJouer = false;
							Sond.SonJouer = 10;
						}
		// Gameplay only starts once the level banner pause has elapsed; before that only the start
		// sound above can fire and nothing moves or spawns.
		if (((affichageNiveau == 1) && (pause< Time.time )) || ((affichageNiveau == 2) && (pause< Time.time )) || ((affichageNiveau == 3) && (pause< Time.time )))
		{
			afficherTexture = false;
			DeplacementMinionPrincipal();
			// niveau is a one-frame trigger: setting it back to 0 right away makes this setup
			// block run once per level, so the terrain and player prefabs are instantiated only
			// once.
			if (niveau == 1)
			{
			niveau = 0;
				// Level length in seconds; timerJeu is taken from Time.time here, after the banner
				// pause, so the pause does not eat into the level time.
				timerDelay = 60;
				timerJeu = Time.time + timerDelay; // permet de d'eclenchier le temps au bonne moment
				timeApparitionMeme =Time.time;
				// Obstacles speed up from level to level: spawn checks every 4 s here, then 2 s
				// and 1 s in levels 2 and 3.
				delaiApparitionMeme = 4; // delaiApparitionMeme = 4 --> l'objet meme apparait toutes les 4 secondes
				timeApparitionMinion =  Time.time;
				// delaiApparitionMinion is the interval in seconds between minion spawn rolls.
				delaiApparitionMinion = 2;
				terrain = Instantiate(Resources.Load("prefabs/terrain")) as GameObject;
			minionPrincipal = Instantiate(Resources.Load("prefabs/minionMechant")) as GameObject;
				deplacementMeme.nbVie = 3;
				// niveauEnCours keeps the current level after niveau is cleared; the end-of-level
				// switches use it to decide where to store the score and which screen comes next.
				niveauEnCours = 1;
				deplacementObstacle.score = 0;
				scoreLevel2 = 0;
				scoreLevel3 = 0;
				deplacementNiveau = 1;
				deplacementObstacle.scoreAffichage = 20;
				vitesseNormale = true;
				Sond.SonJouer = 2;
			}
		if (niveau == 2)
			{
			niveau = 0;
			timerDelay = 50;
				timerJeu = Time.time + timerDelay;
				timeApparitionMeme =Time.time; 
				delaiApparitionMeme = 2; 
				timeApparitionMinion =  Time.time; 
				delaiApparitionMinion = 1.5f;
				terrain = Instantiate(Resources.Load("prefabs/terrain")) as GameObject;
				minionPrincipal = Instantiate(Resources.Load("prefabs/minionMechant")) as GameObject;
				deplacementMeme.nbVie = 3;
				niveauEnCours = 2;
				deplacementObstacle.score = 0;
				deplacementNiveau = 2;
				deplacementObstacle.scoreAffichage = 20;
				vitesseNormale = true;
				Sond.SonJouer = 2;
			}
		if (niveau == 3)
		{
			niveau = 0;
			timerDelay = 40;
			timerJeu = Time.time + timerDelay;
			timeApparitionMeme =Time.time; 
			delaiApparitionMeme = 1; 
			timeApparitionMinion =  Time.time; 
			delaiApparitionMinion = 1.5f;
			terrain = Instantiate(Resources.Load("prefabs/terrain")) as GameObject;
			minionPrincipal = Instantiate(Resources.Load("prefabs/minionMechant")) as GameObject;
			deplacementMeme.nbVie = 3;
			niveauEnCours = 3;
			deplacementObstacle.score = 0;
			deplacementNiveau = 3;
			deplacementObstacle.scoreAffichage = 20;
			vitesseNormale = true;
						Sond.SonJouer = 2;
		}
		// Each roll picks 1 to 6 (Random.Range with int bounds excludes the upper bound), so
		// exactly one of the six prefabs below is spawned; meme is then reset to 0 so it is
		// spawned only once per roll.
		if (Time.time -timeApparitionMeme > delaiApparitionMeme ) 
			{
				timeApparitionMeme = Time.time;
				meme = Random.Range(1,7);		
			}
			// Same pattern for the minion roll, using the delaiApparitionMinion interval.
			if (Time.time - timeApparitionMinion > delaiApparitionMinion)
			{
				timeApparitionMinion = Time.time;
				minionN = Random.Range(1,7);
			}
			if (minionN == 1 )
			{
				minion = Instantiate(Resources.Load("prefabs/minionJaune")) as GameObject;
				minionN = 0;
			}
			
			if (minionN == 2 )
			{
				minion = Instantiate(Resources.Load("prefabs/minionJaune1")) as GameObject;
				minionN = 0;
			}
			
			if (minionN == 3 )
			{
				minion = Instantiate(Resources.Load("prefabs/minionJaune2")) as GameObject;
				minionN = 0;
			}
			if (minionN == 4 )
			{
				minion = Instantiate(Resources.Load("prefabs/minionJaune3")) as GameObject;
				minionN = 0;
			}
			if (minionN == 5 )
			{
				minion = Instantiate(Resources.Load("prefabs/minionJaune4")) as GameObject;
				minionN = 0;
			}
			if (minionN == 6 )
			{
				minion = Instantiate(Resources.Load("prefabs/minionJaune5")) as GameObject;
				minionN = 0;
			}
			if (meme == 1)
			{
				vieux = Instantiate(Resources.Load("prefabs/vieuxDroite")) as GameObject;
				meme = 0;
			}
			
			if (meme == 2)
			{
				vieux = Instantiate(Resources.Load("prefabs/vieuxDroite2")) as GameObject;
				meme = 0;
			}
			
			if (meme == 3)
			{
				vieux = Instantiate(Resources.Load("prefabs/vieuxDroite3")) as GameObject;
				meme = 0;
			}
			
			if (meme == 4)
			{
				vieux = Instantiate(Resources.Load("prefabs/vieuxGauche")) as GameObject;
				meme = 0;
			}
			if (meme == 5)
			{
				vieux = Instantiate(Resources.Load("prefabs/vieuxGauche2")) as GameObject;
				meme = 0;
			}
			if (meme == 6)
			{
				vieux = Instantiate(Resources.Load("prefabs/vieuxGauche3")) as GameObject;
				meme = 0;
			}
			// Terrain scroll speed grows with level; when vitesseNormale is false the scroll runs
			// at a lower rate until timerRalentissement passes.
			switch (deplacementNiveau){
			case 1 :
				if  (vitesseNormale){
					terrain.transform.Translate(0f,Time.deltaTime * 1.5f,0);
				}
				else {
					terrain.transform.Translate(0f,Time.deltaTime / 2,0);
				}
				break;
			case 2 :
				if  (vitesseNormale){
					terrain.transform.Translate(0f,Time.deltaTime * 3f,0);
				}
				else {
					terrain.transform.Translate(0f,Time.deltaTime * 1.5f,0);
				}
				break;
			case 3 :
				if  (vitesseNormale){
					terrain.transform.Translate(0f,Time.deltaTime * 4.5f,0);
				}
				else {
					terrain.transform.Translate(0f,Time.deltaTime * 2.25f,0);
				}
					break;


				}
			// Restores normal speed once the slowdown time set in timerRalentissement has passed.
			if (!vitesseNormale){
				if(Time.time > timerRalentissement){
					vitesseNormale = true;
				}
			}

			
				// Win check: runs once the countdown shown as (int)(timerJeu - Time.time + 1)
				// reaches 0, i.e. timerJeu - Time.time + 1 < 0.9 means the level clock has passed
				// about 0.1 s beyond timerJeu. Example: timerJeu = 100, Time.time = 100.2 gives
				// 0.8, so the level ends.
				if (deplacementObstacle.score >= 20 && deplacementMeme.nbVie >= 1 && timerJeu - Time.time + 1 < 0.9f)
			{
					Sond.SonJouer = 6;
					switch (niveauEnCours){
					case 1 :
						state = "winMechant";
						scoreLevel1 =deplacementObstacle.score; 
						break;
					case 2 :
						state = "winMechant";
						scoreLevel2 =deplacementObstacle.score; 
						break;
					case 3 :
						state = "winFinal";
						scoreLevel3=deplacementObstacle.score; 
						break;
					}

					
				// Removes every spawned obstacle along with the terrain and player, so the next
				// level starts with an empty scene.
				GameObject[] minionsJaunes = GameObject.FindGameObjectsWithTag("minion");
					foreach (GameObject minionJaune in minionsJaunes)
					{
						Destroy(minionJaune);
					}
					Destroy(terrain);
					GameObject[] memes = GameObject.FindGameObjectsWithTag("meme");
					foreach (GameObject meme in memes)
					{
						Destroy(meme);
					}
				Destroy(minionPrincipal);
					
					
					
				}
				// Same time test as the win branch but with a score under 20; both branches
				// require at least one life left, so running out of lives is handled separately
				// below.
				if ((deplacementObstacle.score < 20)  && deplacementMeme.nbVie >= 1 && timerJeu - Time.time + 1 <0.9f )
					{	 Sond.SonJouer = 7;
				state = "looseMechant";
					
				GameObject[] minionsJaunes = GameObject.FindGameObjectsWithTag("minion");
					foreach (GameObject minionJaune in minionsJaunes)
					{
						Destroy(minionJaune);
					}
					Destroy(terrain);
					GameObject[] memes = GameObject.FindGameObjectsWithTag("meme");
					foreach (GameObject meme in memes)
					{
						Destroy(meme);
					}
					Destroy(minionPrincipal);
			switch (niveauEnCours){
						case 1 :
							scoreLevel1 =deplacementObstacle.score; 
							break;
						case 2 :
							scoreLevel2 =deplacementObstacle.score; 
							break;
						case 3 :
							scoreLevel3=deplacementObstacle.score; 
							break;
						}
					
				}
			
			
			
				// Zero lives ends the level whatever the remaining time; the per-level score is
				// still saved so the death screen can sum it.
				if (deplacementMeme.nbVie == 0 )
					{
						Sond.SonJouer = 8;
						state = "deadMechant";
						
						GameObject[] minionsJaunes = GameObject.FindGameObjectsWithTag("minion");
						foreach (GameObject minionJaune in minionsJaunes)
						{
							Destroy(minionJaune);
						}

						Destroy(terrain);
						GameObject[] memes = GameObject.FindGameObjectsWithTag("meme");
						foreach (GameObject meme in memes)
						{
							Destroy(meme);
						}
						Destroy(minionPrincipal);
						switch (niveauEnCours){
						case 1 :
							scoreLevel1 =deplacementObstacle.score; 
							break;
						case 2 :
							scoreLevel2 =deplacementObstacle.score; 
							break;
						case 3 :
							scoreLevel3=deplacementObstacle.score; 
							break;
						}
					
					}
				
				
			}
			
		}
void OnGUIAffichageJeuMechant(){
		
		if(afficherTexture)
		{
			switch(affichageNiveau)// permet  d'afficher la texture avec le nombre de niveau pendant la pause 
			{
				case 1 :
				GUI.Label(new Rect(Screen.width / 2 - 500,Screen.height /2 + 100,300,50), "niveau 1 ...",passageNiveau);
					break;
				case 2 :
				GUI.Label(new Rect(Screen.width / 2 - 300,Screen.height /2 - 50,600,100), "niveau 2 ...",passageNiveau);
					break;
				case 3 :
				GUI.Label(new Rect(Screen.width / 2 + 150,Screen.height /2 + 100,300,50), "niveau 3 ...",passageNiveau);
					break;
			}

		}
		if (!afficherTexture)//permet l'affichage des textures du niveau en jeu 
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), design);
			// Whole seconds left, rounded up by +1 so the display reaches 0 just as the end test
			// in UpdateJeuMechant fires.
			GUI.Label(new Rect(Screen.width /2 - 30 ,10,300,50), "" + ((int)(timerJeu - Time.time +1)) +" s" ,couleur);
			GUI.Label(new Rect(Screen.width - 230 ,30,100,50), "" +deplacementObstacle.score + " / " + deplacementObstacle.scoreAffichage,couleur);
			GUI.DrawTexture(new Rect(Screen.width - 130 ,1,90,90), textureScore);
		
			
			// No case for 0 lives: the game leaves this state on the same frame lives hit 0.
			switch(deplacementMeme.nbVie)
			{
			case 3 :
				GUI.DrawTexture(new Rect(10,1,230,80), textureVie3);
				break;
			case 2 :
				GUI.DrawTexture(new Rect(10,1,230,80), textureVie2);
				break;
			case 1 :
				GUI.DrawTexture(new Rect(10,1,230,80), textureVie1);
				break;
			
			}
			

		}
	}
	void DeplacementMinionPrincipal() 
{

		// Lowers timerDelay every frame; timerJeu is already set by this point, so this has no
		// effect on the level clock.
		timerDelay--;
		if (vitesseNormale )
		{
			deplacementMinionViolet =  Time.deltaTime*0.8f;
		}
		else
		{
			deplacementMinionViolet =  Time.deltaTime*0.4f;
		}
		// Movement goes along the local Y axis and is bounded by world X between -0.53 and 0.35,
		// so the prefab is rotated relative to the world. The check happens before the move, so
		// the player can go one step past either bound.
		if (Input.GetKey(KeyCode.RightArrow))
		{
			if (minionPrincipal.transform.position.x < 0.35)
			{minionPrincipal.transform.Translate(0,-deplacementMinionViolet,0);
			
			}
		}
		if(Input.GetKey(KeyCode.LeftArrow) ){
			if (minionPrincipal.transform.position.x > -0.53)
			{
			minionPrincipal.transform.Translate(0,deplacementMinionViolet,0);
			}		   
		}
}
void OnGUIWinMechant(){
		//Afficher la texture quand fini le jeu avec le score et le bouton back
		//le bouton de niveau suivant si il y a 
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureWin);
		GUI.Label(new Rect(Screen.width /2 +70 ,162,50,50), deplacementObstacle.score.ToString(),ecritureScore);
			Debug.Log("score tortal :" + scoreTotal);
			GUI.skin = skinBoutonMenu;
			if(GUI.Button(new Rect(Screen.width/2 +120,Screen.height  - 100,180,80), "")){
			state = "menu";}
		// Only levels 1 and 2 get a next button, which sets niveau to set up the next level after
		// a 3 s banner.
		switch (niveauEnCours)
		{
			case 1 :
				GUI.skin = boutonNext;
				if(GUI.Button(new Rect(Screen.width/2 -320,Screen.height  - 100,180,80), "")){
						state = "jeuMechant";
						niveau = 2;
						affichageNiveau = 2;
						pause = Time.time + 3;
						afficherTexture = true;
					}
				break;
			case 2 :
				GUI.skin = boutonNext;
				if(GUI.Button(new Rect(Screen.width/2 -320,Screen.height  - 100,180,80), "")){
						state = "jeuMechant";
						niveau = 3;
						affichageNiveau = 3;
						pause = Time.time + 3;
						afficherTexture = true;
					}
					break;
				
		}
	}
	void OnGUILooseMechant(){
		//Afficher la texture quand fini le jeu avec le score et le bouton back
		//le bouton second pour pouvoir entrer son score et faire son record
		//le bouton play pour recommencer le jeu
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureLoose);
		// Score is the sum of all three level scores; levels not reached this run count 0, as the
		// level 1 setup clears them.
		scoreTotal = scoreLevel1 +  scoreLevel2 + scoreLevel3  ;
		GUI.Label(new Rect(Screen.width /2 +70 ,162,50,50), scoreTotal.ToString(),ecritureScore);
		
			
			GUI.skin = skinBoutonAgain;
			if(GUI.Button(new Rect(Screen.width/2-280,Screen.height  - 100,180,80), "")){
			etatPourNom = 1;
			// Reloads the table before the name screen so SaveLoad.Highscore is up to date for the
			// check there.
			SaveLoad.Load();
			// Placeholder name shown in the text field until the player types.
			nom = "...";
			state = "EntrerScore";	//passer par la saisie de son nom avant le retour en jeu
		}
				
		
			GUI.skin = skinBoutonMenu;
			if(GUI.Button(new Rect(Screen.width/2+80,Screen.height  - 100,180,80), "")){
			etatPourNom = 2;
			SaveLoad.Load();
			nom = "...";
			state = "EntrerScore";	//passer par la saisie de son nom avant le retour au menu
		}
	}
	void OnGUIDeadMechant(){
		//Afficher la texture quand fini le jeu avec le score et le bouton back
		//le bouton second pour pouvoir entrer son score et faire son record
		//le bouton play pour recommencer le jeu
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureDead);
		
		scoreTotal = scoreLevel1 +  scoreLevel2 + scoreLevel3  ;
		GUI.Label(new Rect(Screen.width /2 +70 ,162,50,50), scoreTotal.ToString(),ecritureScore);
		
		
		GUI.skin = skinBoutonAgain;
		if(GUI.Button(new Rect(Screen.width/2-280,Screen.height  - 100,180,80), "")){
			etatPourNom = 1;
			SaveLoad.Load();
			nom = "...";
			state = "EntrerScore";		//passer par la saisie de son nom avant le retour en jeu
		}
		
		
		GUI.skin = skinBoutonMenu;
		if(GUI.Button(new Rect(Screen.width/2+80,Screen.height  - 100,180,80), "")){
			etatPourNom = 2;
			SaveLoad.Load();
			nom = "...";
			state = "EntrerScore";		//passer par la saisie de son nom avant le retour au menu
		}
	}
	void OnGUIWinFinal() {
		//Afficher la texture de la fin du jeu avec le score et le bouton back, le bouton second pour enregistrer son score, le bouton play pour recommencer
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureScoreFinal);
		scoreTotal = scoreLevel1 +  scoreLevel2 + scoreLevel3;
		GUI.Label(new Rect(Screen.width /2 +70 ,123,50,50), scoreTotal.ToString(),ecritureScore);
			
			GUI.skin = skinBoutonAgain;
			if(GUI.Button(new Rect(10,Screen.height  - 100,180,80), "")){
			etatPourNom = 1;
			SaveLoad.Load();
			nom = "...";
			state = "EntrerScore";	//passer par la saisie de son nom avant le retour en jeu
			
		}
			GUI.skin = skinBoutonMenu;
			if(GUI.Button(new Rect(Screen.width - 190,Screen.height  - 100,180,80), "")){
			etatPourNom = 2;
			SaveLoad.Load();
			nom = "...";
			state = "EntrerScore";	//passer par la saisie de son nom avant le retour au menu
			
		}
	}
	void   OnGUIQuit(){
	// code permettant de quitter le jeu a l'aide de la variable timerQuit
	if (Time.time > timerQuit)
		{
			Application.Quit();
		}
	else
		{	GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureQuitFinal);
		}
	}
	void OnGUINewHighScore(){
		//Afficher les meilleurs scores et le champ pour saisir son nom
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textureHighscoreNom);
		// etatPourNom picks where to go after entering a name: 1 back into level 1, 2 back to the
		// menu. The screens shown never set 3.
		switch (etatPourNom)
		{
		case 1 : //ecrire son nom avant le retour en jeu
		if (SaveLoad.Highscore && etatPourNom == 1)//afficher les 3 meilleurs scores et le champ  du texte pour inscrire son nom etat if saveload highscore true
			{
				GUI.Label(new Rect(Screen.width/2+200,Screen.height /2 + 10,300,50), SaveLoad.NomBestScore[0],ecriture3eme);
				GUI.Label(new Rect(Screen.width/2-360,Screen.height /2 -  20,300,50), SaveLoad.NomBestScore[1],ecriture2eme);
				GUI.Label(new Rect(Screen.width/2-90,Screen.height /2 - 80,300,50), SaveLoad.NomBestScore[2],ecriture1er);
				GUI.Label(new Rect(Screen.width/2+250,Screen.height /2 + 70,300,50), SaveLoad.BestScores[0].ToString(),ecriture3eme);
				GUI.Label(new Rect(Screen.width/2-310,Screen.height /2 + 40,300,50), SaveLoad.BestScores[1].ToString(),ecriture2eme);
				GUI.Label(new Rect(Screen.width/2-30,Screen.height /2 - 30,300,50), SaveLoad.BestScores[2].ToString(),ecriture1er);
				nom = GUI.TextField(new Rect(Screen.width / 2 - 110  ,210,180,80), nom,ecritureScore);
			
			
			
				GUI.skin = boutonEntrer;
				if(GUI.Button(new Rect(Screen.width  - 200 ,Screen.height  - 110,180,80)," "))
				{
					// Cleared so a later entry into this screen has to set the destination again.
					etatPourNom = 0;
					SaveLoad.Save();
					state = "jeuMechant";
					niveau = 1;
				}

			}
		else
			{	Sond.SonJouer = 1;	
				state = "jeuMechant";  //permet le retour au jeu si le score n'est pas superieur a un des meilleurs scores
				niveau = 1;
			}
			break;
		case 2 : //ecrire son nom avant le retour au menu
			if (SaveLoad.Highscore && etatPourNom == 2 )//afficher le champ pour saisir votre nom


			{
				GUI.Label(new Rect(Screen.width/2+200,Screen.height /2 + 10,300,50), SaveLoad.NomBestScore[0],ecriture3eme);
				GUI.Label(new Rect(Screen.width/2-360,Screen.height /2 -  20,300,50), SaveLoad.NomBestScore[1],ecriture2eme);
				GUI.Label(new Rect(Screen.width/2-90,Screen.height /2 - 80,300,50), SaveLoad.NomBestScore[2],ecriture1er);
				GUI.Label(new Rect(Screen.width/2+250,Screen.height /2 + 70,300,50), SaveLoad.BestScores[0].ToString(),ecriture3eme);
				GUI.Label(new Rect(Screen.width/2-310,Screen.height /2 + 40,300,50), SaveLoad.BestScores[1].ToString(),ecriture2eme);
				GUI.Label(new Rect(Screen.width/2-30,Screen.height /2 - 30,300,50), SaveLoad.BestScores[2].ToString(),ecriture1er);
				nom = GUI.TextField(new Rect(Screen.width / 2 - 110  ,210,180,80), nom,ecritureScore);
				
				GUI.skin = boutonEntrer;
				if(GUI.Button(new Rect(Screen.width  - 200 ,Screen.height  - 110,180,80)," "))
				{
					Sond.SonJouer = 1;
					etatPourNom = 0;
					Sond.SonJouer = 1;
					SaveLoad.Save();
					state = "menu"; //retour au menu
					
				}
			}
			else
			{
				Sond.SonJouer = 1;
				state = "menu"; //retour au menu
				
			}
			break;
		case 3 :
			// Tests etatPourNom == 2 inside case 3, so this branch always takes the else path.
			if (SaveLoad.Highscore && etatPourNom == 2 )//afficher le champ pour saisir votre nom

				
			{
				GUI.Label(new Rect(Screen.width/2+200,Screen.height /2 + 10,300,50), SaveLoad.NomBestScore[0],ecriture3eme);
				GUI.Label(new Rect(Screen.width/2-360,Screen.height /2 -  20,300,50), SaveLoad.NomBestScore[1],ecriture2eme);
				GUI.Label(new Rect(Screen.width/2-90,Screen.height /2 - 80,300,50), SaveLoad.NomBestScore[2],ecriture1er);
				GUI.Label(new Rect(Screen.width/2+250,Screen.height /2 + 70,300,50), SaveLoad.BestScores[0].ToString(),ecriture3eme);
				GUI.Label(new Rect(Screen.width/2-310,Screen.height /2 + 40,300,50), SaveLoad.BestScores[1].ToString(),ecriture2eme);
				GUI.Label(new Rect(Screen.width/2-30,Screen.height /2 - 30,300,50), SaveLoad.BestScores[2].ToString(),ecriture1er);
				nom = GUI.TextField(new Rect(Screen.width / 2 - 110  ,210,180,80), nom,ecritureScore);
				
				GUI.skin = boutonEntrer;
				if(GUI.Button(new Rect(Screen.width  - 200 ,Screen.height  - 110,180,80)," "))
				{
					Sond.SonJouer = 1;
					etatPourNom = 0;
					SaveLoad.Save();
					state = "menu"; //retour au menu
					timerQuit = Time.time +5;
				}
			}
			else
			{
				Sond.SonJouer = 1;
				state = "menu"; //retour au menu
				
			}
			break;
		}
	}
}
