using System;
using System.Reflection;
using UnityEngine;

// Le départ du jeu : construit ce que la scène et le dossier Resources du moteur contiendraient,
// puis lance la console qui tient lieu de fenêtre.
public static class Lancement {

	// Les couloirs des minions et des mémés, en x, sur la course du minion mechant (-0.53 à 0.35).
	static float[] couloirs = { -0.5f, -0.33f, -0.16f, 0.01f, 0.18f, 0.35f };

	static void Main ()
	{
		ConstruireScene();
		Engine.Run(Console.In, Console.Out);
	}

	public static void ConstruireScene ()
	{
		Engine.Reset();
		Remplir(new GameObject("Game").AddComponent<Game>());
		GameObject sond = new GameObject("Sond");
		sond.AddComponent<AudioSource>();
		Remplir(sond.AddComponent<Sond>());

		Resources.Add("prefabs/terrain", new GameObject("terrain"));
		// Le joueur, tourné de 90 degrés autour de z : son axe y local suit le x monde négatif.
		GameObject mechant = Prefab("minionMechant", "miammiam", 0, 0, 0.07f);
		mechant.transform.rotation = Quaternion.Euler(0, 0, 90);
		string[] jaunes = { "minionJaune", "minionJaune1", "minionJaune2", "minionJaune3", "minionJaune4", "minionJaune5" };
		for (int i = 0; i < 6; i++)
		{
			Prefab(jaunes[i], "minion", couloirs[i], -10, 0.15f).AddComponent<deplacementObstacle>();
		}
		string[] vieux = { "vieuxGauche3", "vieuxGauche2", "vieuxGauche", "vieuxDroite", "vieuxDroite2", "vieuxDroite3" };
		for (int i = 0; i < 6; i++)
		{
			Remplir(Prefab(vieux[i], "meme", couloirs[i], -10, 0.15f).AddComponent<deplacementMeme>());
		}
	}

	// Un objet de prefabs/ avec son tag et un collider, à x, z ; assez gros pour qu'un objet à
	// 20 unités/s ne traverse pas le joueur entre deux images (0.02 s).
	static GameObject Prefab (string nom, string tag, float x, float z, float rayon)
	{
		GameObject objet = new GameObject(nom);
		objet.tag = tag;
		objet.transform.position = new Vector3(x, 0, z);
		objet.AddComponent<Collider>().radius = rayon;
		Resources.Add("prefabs/" + nom, objet);
		return objet;
	}

	// L'art et les sons manquent : chaque texture, skin, style et son reçoit un blanc au nom du champ.
	static void Remplir (Component script)
	{
		foreach (FieldInfo champ in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (champ.FieldType == typeof(GUIStyle))
			{
				champ.SetValue(script, new GUIStyle { name = champ.Name });
			}
			else if (champ.FieldType != typeof(GameObject) && typeof(UnityEngine.Object).IsAssignableFrom(champ.FieldType))
			{
				UnityEngine.Object blanc = (UnityEngine.Object)Activator.CreateInstance(champ.FieldType);
				blanc.name = champ.Name;
				champ.SetValue(script, blanc);
			}
		}
	}
}
