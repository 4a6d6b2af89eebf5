/*
 * Drives the scene that Lancement builds, one Engine.Step at a time, and checks what OnGUI drew
 * (Engine.drawn) and which clips played (Engine.sounds). The constructor points PlayerPrefs at a
 * new temporary file and rebuilds the scene, so saved scores do not pass from one test to the
 * next. The helpers wait a fixed time, wait for a condition, or click the middle of a button found
 * by its skin in the last frame's drawn lines. FinirNiveau reaches an end screen by writing the
 * static score and lives directly.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Chaque métier du jeu, dans la scène que construit le départ, image par image.
public class JeuTests
{
	/// <summary>
	/// The four end screens; FinirNiveau stops at the first frame that draws any of them.
	/// </summary>
	static string[] fins = { "texture textureWin", "texture textureLoose", "texture textureDead", "texture textureScoreFinal" };

	public JeuTests ()
	{
		// Set before ConstruireScene, whose Engine.Reset makes PlayerPrefs read this empty file
		// again.
		PlayerPrefs.path = Path.GetTempFileName();
		Lancement.ConstruireScene();
	}

	static void Attendre (float secondes)
	{
		// Adding 0.5 before the cast rounds to the nearest frame, so float error cannot drop one:
		// 3.1 s gives 155 frames and 0.04 s gives 2.
		for (int n = (int)(secondes / Time.deltaTime + 0.5f); n > 0; n--)
		{
			Engine.Step();
		}
	}

	// Des images jusqu'à ce que la condition tienne, 120 secondes au plus.
	static void AttendreQue (System.Func<bool> condition)
	{
		// 6000 frames of 0.02 s is the 120-second limit; if the condition still fails, the
		// assertion ends the test.
		for (int n = 0; n < 6000 && !condition(); n++)
		{
			Engine.Step();
		}
		Assert.True(condition());
	}

	// Un clic au milieu du bouton dessiné avec ce skin, puis une image pour dessiner la suite.
	static void Cliquer (string skin)
	{
		// Skip(2) drops "button" and the skin name, leaving x, y, width and height from
		// Rect.ToString; Single fails if the last frame drew no button with this skin, or more
		// than one.
		float[] r = Engine.drawn.Single(ligne => ligne.StartsWith("button " + skin + " ")).Split(' ').Skip(2).Select(float.Parse).ToArray();
		// The click lasts only the first of the two frames, since Step clears it.
		Input.click = new Vector3(r[0] + r[2] / 2, r[1] + r[3] / 2, 0);
		Attendre(0.04f);
	}

	static GameObject Joueur ()
	{
		return GameObject.FindGameObjectsWithTag("miammiam").Single();
	}

	// Du menu jusqu'au niveau 1 en cours.
	static void AllerAuJeu ()
	{
		// 3.1 s takes the game past the 3-second presentation to the menu.
		Attendre(3.1f);
		Cliquer("skinMinionMechant");
		Cliquer("skinBoutonPlay");
		AttendreQue(() => Engine.drawn.Contains("texture design"));
	}

	// Lance ce prefab juste devant le joueur, dans son couloir, jusqu'à ce qu'il l'attrape.
	static void Lancer (string prefab)
	{
		// The prefab is out of the scene, and the copy made by Instantiate is put in it.
		GameObject objet = (GameObject)Object.Instantiate(Resources.Load("prefabs/" + prefab));
		objet.transform.position = Joueur().transform.position + new Vector3(0, 0, -1);
		// The object leaves the scene when it is destroyed on being caught.
		AttendreQue(() => !Engine.objects.Contains(objet));
		Engine.Step();
	}

	// Joue jusqu'à l'écran de fin, avec ce score et ces vies.
	static void FinirNiveau (int score, int vies)
	{
		AttendreQue(() =>
		{
			// Set inside the condition, so these values are put back before every frame, not only
			// once.
			deplacementObstacle.score = score;
			deplacementMeme.nbVie = vies;
			return Engine.drawn.Any(fins.Contains);
		});
	}

	[Fact]
	public void LeDepartMontreLaPresentationPuisLeMenuApres3Secondes ()
	{
		// 2.9 s is 145 frames, still inside the presentation.
		Attendre(2.9f);
		Assert.Equal(new[] { "texture texturePresentation" }, Engine.drawn);
		Assert.Contains("menu", Engine.sounds);
		Attendre(0.2f);
		Assert.Equal("texture textureMenu", Engine.drawn[0]);
	}

	[Fact]
	public void LeBoutonScoreMontreLeTableauEtLeMenuRevient ()
	{
		// Index 2 is drawn as the first place and index 0 as the third, as the labels below show.
		PlayerPrefs.SetInt("score:2", 42);
		PlayerPrefs.SetString("nom:2", "Bob");
		PlayerPrefs.SetString("nom:0", "Cy");
		PlayerPrefs.Save();
		// A rebuild makes PlayerPrefs read back the file just saved.
		Lancement.ConstruireScene();
		Attendre(3.1f);
		Cliquer("boutonScore");
		Assert.Contains("texture textureHighscore", Engine.drawn);
		Assert.Contains("label ecriture1er Bob", Engine.drawn);
		Assert.Contains("label ecriture1er 42", Engine.drawn);
		Assert.Contains("label ecriture3eme Cy", Engine.drawn);
		Cliquer("skinBoutonMenu");
		Assert.Equal("texture textureMenu", Engine.drawn[0]);
	}

	[Fact]
	public void QuitterMontreLAdieuEtFinitLaBoucle5SecondesPlusTard ()
	{
		Attendre(3.1f);
		Cliquer("skinBoutonQuit");
		Assert.Equal(new[] { "texture textureQuitFinal" }, Engine.drawn);
		Assert.Equal("perdMinion", Engine.sounds.Last());
		// Together with the next wait, the quit comes about 5 s after the click, no sooner.
		Attendre(4.9f);
		Assert.False(Engine.quit);
		Attendre(0.1f);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LesConsignesPuisLeChargementMenentAuNiveau1 ()
	{
		Attendre(3.1f);
		Cliquer("skinMinionMechant");
		Assert.Equal("texture textureMenuMechant", Engine.drawn[0]);
		Cliquer("skinBoutonPlay");
		string[] vues = { Engine.drawn[0] };
		// 300 frames is 6 s; each frame's first drawn line is kept, and Distinct keeps the order
		// of first sight, so the eight loading screens must come in order with nothing between
		// them.
		for (int n = 0; n < 300; n++)
		{
			Engine.Step();
			vues = vues.Concat(Engine.drawn.Take(1)).ToArray();
		}
		Assert.Equal(Enumerable.Range(1, 8).Select(i => "texture textureChargement" + i), vues.Distinct());
		Attendre(0.1f);
		Assert.Equal(new[] { "label passageNiveau niveau 1 ..." }, Engine.drawn);
		Attendre(1.5f);
		Assert.Equal(new[] { "Game", "Sond", "terrain(Clone)", "minionMechant(Clone)" }, Engine.objects.Select(objet => objet.name));
		// The sounds after the first one, which the menu played.
		Assert.Equal(new[] { "vroumvroum", "jeu" }, Engine.sounds.Skip(1));
		Attendre(4.2f);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("minion"));
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("meme"));
	}

	[Fact]
	public void LeJoueurBougeAttrapeLesMinionsEtPerdUneVieSurUneMeme ()
	{
		AllerAuJeu();
		// minionJaune3 shares the player's starting lane, 0.01.
		Lancer("minionJaune3");
		Assert.Equal(1, deplacementObstacle.score);
		Assert.Equal("toucherMinonJaune", Engine.sounds.Last());
		Assert.Contains("label couleur 1 / 20", Engine.drawn);
		Lancer("vieuxDroite");
		Assert.Equal(2, deplacementMeme.nbVie);
		Assert.Equal(0, deplacementObstacle.score);
		Assert.Equal("toucherMeme", Engine.sounds.Last());
		Assert.Contains("texture textureVie2", Engine.drawn);
		Assert.False(Game.vitesseNormale);
		// The right arrow is held long enough to reach the last lane; the x range below shows the
		// player stops at 0.35.
		Input.heldKeys.Add(KeyCode.RightArrow);
		Attendre(4.9f);
		Input.heldKeys.Clear();
		Assert.False(Game.vitesseNormale);
		float x = Joueur().transform.position.x;
		Assert.InRange(x, 0.35f, 0.36f);
		// Normal speed returns about 5 s after the hit, not within 4.9 s.
		Attendre(0.2f);
		Assert.True(Game.vitesseNormale);
	}

	[Fact]
	public void UnNiveauGagneMeneAuSuivant ()
	{
		AllerAuJeu();
		// 20 points with 3 lives wins level 1.
		FinirNiveau(20, 3);
		Assert.Contains("label ecritureScore 20", Engine.drawn);
		Assert.Equal("gagner", Engine.sounds.Last());
		Cliquer("boutonNext");
		Assert.Equal(new[] { "label passageNiveau niveau 2 ..." }, Engine.drawn);
		Attendre(3.1f);
		Assert.Equal(2, Game.niveauEnCours);
		Assert.Contains("label couleur 50 s", Engine.drawn);
	}

	[Theory]
	[InlineData(19, 3, "texture textureLoose")]
	[InlineData(25, 0, "texture textureDead")]
	public void UnNiveauPerduOuSansVie (int score, int vies, string ecran)
	{
		AllerAuJeu();
		FinirNiveau(score, vies);
		Assert.Equal(ecran, Engine.drawn[0]);
		Assert.Contains("label ecritureScore " + score, Engine.drawn);
	}

	// Un nouvel essai ne compte pas le niveau 2 de l'essai d'avant.
	[Fact]
	public void UnNouvelEssaiPerduNeCompteQueSesNiveaux ()
	{
		AllerAuJeu();
		FinirNiveau(20, 3);
		Cliquer("boutonNext");
		// The 10 points lost level 2, and Again then starts over; the new total must show only the
		// 5 of the new try.
		FinirNiveau(10, 3);
		Cliquer("skinBoutonAgain");
		Cliquer("boutonEntrer");
		FinirNiveau(5, 3);
		Assert.Contains("label ecritureScore 5", Engine.drawn);
	}

	[Fact]
	public void LeNiveau3GagneDonneLaSommeDesTrois ()
	{
		AllerAuJeu();
		FinirNiveau(20, 3);
		Cliquer("boutonNext");
		FinirNiveau(25, 3);
		Cliquer("boutonNext");
		FinirNiveau(30, 3);
		Assert.Equal("texture textureScoreFinal", Engine.drawn[0]);
		// 20 + 25 + 30.
		Assert.Contains("label ecritureScore 75", Engine.drawn);
	}

	[Fact]
	public void UnTotalQuiBatLeTableauEstEnregistreAvecSonNom ()
	{
		// The table in the new temporary file is empty, so a total of 15 beats it.
		AllerAuJeu();
		FinirNiveau(15, 3);
		Cliquer("skinBoutonMenu");
		Assert.Contains("textfield ecritureScore ...", Engine.drawn);
		Input.typedText = "Zoe";
		Engine.Step();
		Cliquer("boutonEntrer");
		Assert.Equal("texture textureMenu", Engine.drawn[0]);
		Lancement.ConstruireScene();
		SaveLoad.Load();
		// Index 2 is the first place of the table.
		Assert.Equal(15, SaveLoad.BestScores[2]);
		Assert.Equal("Zoe", SaveLoad.NomBestScore[2]);
	}

	[Fact]
	public void UnTotalQuiNeBatRienVaDroitAuMenu ()
	{
		// Three scores of 30, so a total of 15 beats none of them.
		for (int i = 0; i < 3; i++)
		{
			PlayerPrefs.SetInt("score:" + i, 30);
		}
		PlayerPrefs.Save();
		Lancement.ConstruireScene();
		AllerAuJeu();
		FinirNiveau(15, 3);
		Cliquer("skinBoutonMenu");
		Engine.Step();
		Assert.Equal("texture textureMenu", Engine.drawn[0]);
		Assert.Equal("menu", Engine.sounds.Last());
	}

	[Fact]
	public void LesSonsSpeciauxA7_12_17EtLeSonOrdinaire ()
	{
		AllerAuJeu();
		// Each score before the catch is one below the score that plays a special sound: 6, 11 and
		// 16 give 7, 12 and 17, while 2 gives 3 and the ordinary sound.
		foreach ((int avant, string son) in new[] { (6, "estceQueCestEnervant"), (11, "baston"), (16, "fesse"), (2, "toucherMinonJaune") })
		{
			deplacementObstacle.score = avant;
			Lancer("minionJaune");
			Assert.Equal(son, Engine.sounds.Last());
		}
	}

	[Fact]
	public void LObjectifAfficheNeMonteQueQuandLeScorePasse20 ()
	{
		AllerAuJeu();
		deplacementObstacle.score = 19;
		Lancer("minionJaune");
		Assert.Contains("label couleur 20 / 20", Engine.drawn);
		Lancer("minionJaune");
		// Past 20, the objective shown follows the score.
		Assert.Contains("label couleur 21 / 21", Engine.drawn);
	}
}
