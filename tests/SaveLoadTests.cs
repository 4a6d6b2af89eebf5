using System.IO;
using UnityEngine;
using Xunit;

// Les scripts partagent des champs statiques : un test à la fois.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Les règles du tableau des meilleurs scores, à travers les PlayerPrefs dans un fichier temporaire.
public class SaveLoadTests
{
	public SaveLoadTests ()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		Lancement.ConstruireScene();
		string[] noms = { "c", "b", "a" };
		for (int i = 0; i < 3; i++)
		{
			PlayerPrefs.SetInt("score:" + i, 10 * (i + 1));
			PlayerPrefs.SetString("nom:" + i, noms[i]);
		}
		PlayerPrefs.Save();
	}

	void Enregistrer (int total, string nom)
	{
		Game.scoreTotal = total;
		Game.nom = nom;
		SaveLoad.Load();
		SaveLoad.Save();
		Lancement.ConstruireScene();
		SaveLoad.Load();
	}

	[Fact]
	public void UnTotalQuiBatLeTableauPrendSaPlaceEtLePlusBasSort ()
	{
		Enregistrer(25, "nouveau");
		Assert.Equal(new[] { 20, 25, 30 }, SaveLoad.BestScores);
		Assert.Equal(new[] { "b", "nouveau", "a" }, SaveLoad.NomBestScore);
	}

	[Fact]
	public void UnTotalQuiNeBatRienLaisseLeTableau ()
	{
		Enregistrer(5, "nouveau");
		Assert.False(SaveLoad.Highscore);
		Assert.Equal(new[] { 10, 20, 30 }, SaveLoad.BestScores);
		Assert.Equal(new[] { "c", "b", "a" }, SaveLoad.NomBestScore);
	}
}
