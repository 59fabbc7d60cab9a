// The start: a console host that does the Unity engine's part. It builds the scenes in code, calls Start
// when a scene loads and Update once a frame, and turns typed lines into button clicks and bullet hits.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Every object that Load builds goes in here through Add, so the main loop's Start and Update
// messages reach it. The list is emptied on each load.
List<GameObject> scene = new List<GameObject>();
menucontrol menu = null;
gonder spinner = null;
evgenel level = null;
// Holds one array per enemy, with the body at index 0 and the head at index 1, in the same order
// as the part names in Run's shoot command.
List<Hit_Body[]> enemies = new List<Hit_Body[]>();

GameObject Add(string name)
{
	GameObject gameObject = new GameObject(name);
	scene.Add(gameObject);
	return gameObject;
}

T Make<T>(string name) where T : Component, new() { return Add(name).AddComponent<T>(); }

// RootObject points the part at the enemy whose DamageManager takes its hits. The part is built
// before its enemy's array is added, so enemy 1's parts sit at z 10, enemy 2's at 20 and enemy 3's
// at 30. The head sits higher, at y 1.7, and takes DamageMult 2.
Hit_Body Part(GameObject root, float y, float damageMult, int suffix)
{
	Hit_Body part = Make<Hit_Body>(root.name);
	part.RootObject = root;
	part.DamageMult = damageMult;
	part.Suffix = suffix;
	part.transform.position = new Vector3(0, y, 10 * enemies.Count + 10);
	return part;
}

void Load()
{
	// Dropping the old references matters because the main loop picks menu output or level output
	// by whether menu is null.
	scene.Clear();
	menu = null;
	level = null;
	if (Application.loadedLevelName == "menu")
	{
		Animator animator = Make<Animator>("menu");
		menu = animator.gameObject.AddComponent<menucontrol>();
		menu.menu = animator;
		for (int i = 2; i <= 10; i++)
			typeof(menucontrol).GetField("level" + i).SetValue(menu, Add("level" + i));
		spinner = Make<gonder>("spinner");
	}
	else
	{
		level = Make<evgenel>("level");
		level.player = Make<FPSController>("player").gameObject;
		level.player.AddComponent<FPSInputControllerMobile>();
		level.silah = Make<Gun>("gun").gameObject;
		level.barGameObject = Make<EnergyBar>("bar").gameObject;
		level.Gamemenu = Make<Animator>("panel");
		// Emptying the list first restarts enemies.Count at 0, which Part uses for the z
		// positions.
		enemies.Clear();
		for (int i = 1; i <= 3; i++)
		{
			GameObject root = Make<DamageManager>("enemy" + i).gameObject;
			enemies.Add(new Hit_Body[] { Part(root, 1, 1, 0), Part(root, 1.7f, 2, 1) });
		}
	}
	Make<reklamlar>("ads");
	// Start is sent only after every field above is wired, so each script's Start sees the objects
	// it refers to.
	foreach (GameObject gameObject in scene.ToArray())
		gameObject.SendMessage("Start");
}

// Runs a typed line; gives what was wrong with it, or null.
string Run(string[] words)
{
	if (words.Length == 2 && words[0] == "click")
	{
		// The lookup uses DeclaredOnly, so only menucontrol's own public methods count as buttons
		// and inherited ones do not.
		MethodInfo button = typeof(menucontrol).GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if (menu == null) return "no menu in this scene: type menu";
		if (button == null) return "no button " + words[1];
		button.Invoke(menu, null);
	}
	else if (words.Length == 3 && words[0] == "shoot")
	{
		// body gives 0, head gives 1 and anything else gives -1. The checks then run in order:
		// level, enemy number, part.
		int part = Array.IndexOf(new[] { "body", "head" }, words[2]);
		if (level == null) return "no level in this scene: click a level";
		// N counts from 1, so "shoot 2 head" hits enemies[1][1].
		if (!int.TryParse(words[1], out int n) || n < 1 || n > enemies.Count) return "no enemy " + words[1] + ": 1 to " + enemies.Count;
		if (part < 0) return "no part " + words[2] + ": body or head";
		// The bullet is not added to the scene, so it gets no Start or Update. It only carries 50
		// damage and the player's position as its shooting point.
		AS_Bullet bullet = new GameObject("bullet").AddComponent<AS_Bullet>();
		bullet.Damage = 50;
		bullet.HitForce = 10;
		bullet.pointShoot = level.player.transform.position;
		RaycastHit hit = new RaycastHit();
		hit.point = enemies[n - 1][part].transform.position;
		enemies[n - 1][part].OnHit(hit, bullet);
	}
	else if (words.Length == 2 && words[0] == "energy")
	{
		if (!int.TryParse(words[1], out evgenel.barguncel)) return "not a number: " + words[1];
	}
	else if (words.Length == 1 && words[0] == "menu")
		Application.LoadLevel("menu");
	else
		return "unknown command; try: click NAME, shoot N body|head, energy N, menu";
	// Null means the line worked, and the main loop then runs one frame.
	return null;
}

string OnOff(Behaviour behaviour) { return behaviour.enabled ? "on" : "off"; }

// A fixed frame time of 0.02 s makes each accepted line count as one frame.
Time.deltaTime = 0.02f;
// No script here gives the player energy; in the full game others set it.
evgenel.barguncel = 100;
// LoadLevel only records the scene name; Load is what builds the menu scene.
Application.LoadLevel("menu");
Load();
string scenename = Application.loadedLevelName;
string line;
while ((line = Console.ReadLine()) != null)
{
	// Dropping empty entries lets extra spaces through, and a blank line gives no words and so an
	// unknown-command error.
	string error = Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	if (error != null)
	{
		Console.WriteLine(error);
		// A rejected line runs no frame.
		continue;
	}
	// A click on a level button or the menu command changes the name, and the new scene is built
	// and started before this frame's Update.
	if (Application.loadedLevelName != scenename)
	{
		scenename = Application.loadedLevelName;
		Load();
	}
	foreach (GameObject gameObject in scene.ToArray())
		gameObject.SendMessage("Update");
	if (menu != null)
	{
		string locked = "";
		for (int i = 2; i <= 10; i++)
			if (((GameObject)typeof(menucontrol).GetField("level" + i).GetValue(menu)).activeSelf) locked += " " + i;
		Console.WriteLine("menu: locked" + locked + "; Level " + menu.menu.GetBool("Level") + "; spinner " + spinner.transform.eulerAngles.z);
	}
	else
		Console.WriteLine("level " + level.bolumadi + ": kills " + evgenel.olumsay + "; energy " + level.barGameObject.GetComponent<EnergyBar>().valueCurrent
			+ "; Win " + level.Gamemenu.GetBool("Win") + "; Fail " + level.Gamemenu.GetBool("Fail")
			+ "; FPSController " + OnOff(level.player.GetComponent<FPSController>()) + ", FPSInputControllerMobile " + OnOff(level.player.GetComponent<FPSInputControllerMobile>())
			+ ", Gun " + OnOff(level.silah.GetComponent<Gun>()));
}
