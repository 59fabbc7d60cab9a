/*
 * These tests build each scene by hand the way the console host does: they wire the fields, then
 * send Start and Update through SendMessage. They check the menu's unlock overlays and buttons, a
 * level's win and fail rules, bullet hits on enemy parts, the spinner and the start-up ad. The
 * statics they share (player prefs, the loaded level name and evgenel's counters) are set inside
 * each test, so no test depends on another one running first. Output captures what the code under
 * test prints.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// PlayerPrefs, Application and evgenel's counters are shared statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	// Builds a level scene as the engine would and starts it.
	static evgenel StartLevel(string name)
	{
		Application.LoadLevel(name);
		GameObject player = new GameObject("player");
		// The controls start disabled, both flags start true and olumsay starts at 5, so any test
		// that expects them reset is checking the work of evgenel's Start.
		player.AddComponent<FPSController>().enabled = false;
		player.AddComponent<FPSInputControllerMobile>().enabled = false;
		evgenel level = new GameObject("level").AddComponent<evgenel>();
		level.player = player;
		level.silah = new GameObject("gun").AddComponent<Gun>().gameObject;
		level.silah.GetComponent<Gun>().enabled = false;
		level.barGameObject = new GameObject("bar").AddComponent<EnergyBar>().gameObject;
		level.Gamemenu = new GameObject("panel").AddComponent<Animator>();
		level.Gamemenu.SetBool("Win", true);
		level.Gamemenu.SetBool("Fail", true);
		evgenel.olumsay = 5;
		evgenel.barguncel = 100;
		// Only the level object gets Start, because the player, gun, bar and panel here carry no
		// scripts with a Start.
		level.gameObject.SendMessage("Start");
		return level;
	}

	// Whether FPSController, FPSInputControllerMobile and Gun are enabled.
	static bool[] Controls(evgenel level)
	{
		return new[] { level.player.GetComponent<FPSController>().enabled, level.player.GetComponent<FPSInputControllerMobile>().enabled, level.silah.GetComponent<Gun>().enabled };
	}

	// Runs one frame with that many kills; gives the Win flag.
	static bool Won(evgenel level, int kills)
	{
		// Sets the kill counter directly instead of shooting enemies, so a test can jump straight
		// to any count.
		evgenel.olumsay = kills;
		level.gameObject.SendMessage("Update");
		return level.Gamemenu.GetBool("Win");
	}

	static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// The finally restores the real console even if the action throws, so output from later
		// tests is not swallowed.
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	static menucontrol Menu()
	{
		menucontrol menu = new GameObject("menu").AddComponent<menucontrol>();
		menu.menu = menu.gameObject.AddComponent<Animator>();
		for (int i = 2; i <= 10; i++)
			typeof(menucontrol).GetField("level" + i).SetValue(menu, new GameObject("level" + i));
		return menu;
	}

	[Fact]
	public void MenuHidesOnlyTheOverlaysOfLevelsSetToOne()
	{
		for (int i = 2; i <= 10; i++)
			PlayerPrefs.SetInt("Level" + i, i == 2 || i == 10 ? 1 : i == 3 ? 2 : 0);
		menucontrol menu = Menu();
		// Level3's overlay is hidden before Start and expected to be shown after it, so Start has
		// to set every overlay and not only hide some.
		menu.level3.SetActive(false);
		menu.gameObject.SendMessage("Start");
		Assert.False(menu.level2.activeSelf);
		Assert.False(menu.level10.activeSelf);
		Assert.True(menu.level3.activeSelf);
		Assert.True(menu.level4.activeSelf);
		Assert.True(menu.level9.activeSelf);
	}

	[Fact]
	public void StartButtonSetsTheLevelFlag()
	{
		menucontrol menu = Menu();
		// Buttons are methods on menucontrol and are called by name, the same way the host's click
		// command reaches them through reflection.
		menu.gameObject.SendMessage("startbutton");
		Assert.True(menu.menu.GetBool("Level"));
	}

	[Fact]
	public void LevelButtonsLoadTheirScenes()
	{
		menucontrol menu = Menu();
		for (int i = 1; i <= 10; i++)
		{
			// Button Level1 through Level10 each load the scene named by their bare number.
			menu.gameObject.SendMessage("Level" + i);
			Assert.Equal(i.ToString(), Application.loadedLevelName);
		}
	}

	[Fact]
	public void FacebookAndMoreGamesOpenTheirUrls()
	{
		menucontrol menu = Menu();
		// The OpenURL stub prints the address instead of opening it, so the captured output shows
		// which link each button opens.
		Assert.Contains("OpenURL https://www.facebook.com/samplestudiogames", Output(() => menu.gameObject.SendMessage("facebook")));
		Assert.Contains("OpenURL market://search?q=pub:SampleStudio", Output(() => menu.gameObject.SendMessage("allgames")));
	}

	[Fact]
	public void LevelStartsClearedAndIsWonAtItsTarget()
	{
		// Reset first so that an unlock left over from another test cannot make the assertion
		// below pass.
		PlayerPrefs.SetInt("Level2", 0);
		evgenel level = StartLevel("1");
		Assert.Equal(0, evgenel.olumsay);
		Assert.Equal("1", level.bolumadi);
		Assert.Equal(new[] { true, true, true }, Controls(level));
		Assert.False(level.Gamemenu.GetBool("Win"));
		Assert.False(level.Gamemenu.GetBool("Fail"));
		// On level "1" one kill wins. A win turns off all three controls and stores 1 under the
		// next level's key, here Level2.
		Assert.True(Won(level, 1));
		Assert.Equal(new[] { false, false, false }, Controls(level));
		Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
	}

	[Fact]
	public void WinRules()
	{
		// Below the target: no win.
		PlayerPrefs.SetInt("Level4", 0);
		evgenel level = StartLevel("3");
		Assert.False(Won(level, 1));
		Assert.Equal(new[] { true, true, true }, Controls(level));
		// Past the target between two frames: still a win.
		Assert.True(Won(level, 3));
		Assert.Equal(1, PlayerPrefs.GetInt("Level4"));
		// The last level wins and unlocks nothing.
		level = StartLevel("10");
		Assert.True(Won(level, 3));
		Assert.Equal(new[] { false, false, false }, Controls(level));
		// A missing key reads as 0, so this shows that winning level "10" wrote no Level11 key.
		Assert.Equal(0, PlayerPrefs.GetInt("Level11"));
	}

	[Fact]
	public void EnergyIsShownAndEmptyEnergyFails()
	{
		evgenel level = StartLevel("5");
		// Each Update copies barguncel into the bar. A value of 7 is shown with no fail, and 0
		// raises Fail and turns the controls off.
		evgenel.barguncel = 7;
		level.gameObject.SendMessage("Update");
		Assert.Equal(7, level.barGameObject.GetComponent<EnergyBar>().valueCurrent);
		Assert.False(level.Gamemenu.GetBool("Fail"));
		Assert.Equal(new[] { true, true, true }, Controls(level));
		evgenel.barguncel = 0;
		level.gameObject.SendMessage("Update");
		Assert.Equal(0, level.barGameObject.GetComponent<EnergyBar>().valueCurrent);
		Assert.True(level.Gamemenu.GetBool("Fail"));
		Assert.Equal(new[] { false, false, false }, Controls(level));
	}

	static Hit_Body Part(GameObject root)
	{
		Hit_Body part = new GameObject("part").AddComponent<Hit_Body>();
		part.RootObject = root;
		part.DamageMult = 1.5f;
		// Start is sent so the part can look up its root's DamageManager; the test below expects
		// damageManage to stay null when the root has none.
		part.gameObject.SendMessage("Start");
		return part;
	}

	static AS_Bullet Bullet(int damage)
	{
		AS_Bullet bullet = new GameObject("bullet").AddComponent<AS_Bullet>();
		bullet.Damage = damage;
		bullet.HitForce = 10;
		return bullet;
	}

	[Fact]
	public void ShootingAnEnemyDamagesItAndCountsOneKill()
	{
		GameObject root = new GameObject("enemy");
		DamageManager enemy = root.AddComponent<DamageManager>();
		Hit_Body part = Part(root);
		RaycastHit hit = new RaycastHit();
		hit.point = new Vector3(0, 0, 10);
		evgenel.olumsay = 0;
		// The hit uses 25 damage with DamageMult 1.5, which gives 37.5. The expected 63 means 37
		// points come off 100. The hit sound is logged at the hit point.
		Assert.Contains("hit sound at (0, 0, 10)", Output(() => part.OnHit(hit, Bullet(25))));
		Assert.Equal(63, enemy.hp);
		Assert.Equal(0, evgenel.olumsay);
		// A further 50 × 1.5 takes hp below zero, and DamageManager counts the kill only on the
		// hit that crosses zero.
		part.OnHit(hit, Bullet(50));
		Assert.Equal(1, evgenel.olumsay);
		// A dead enemy takes no more damage and counts no second kill.
		int hp = enemy.hp;
		part.OnHit(hit, Bullet(50));
		Assert.Equal(hp, enemy.hp);
		Assert.Equal(1, evgenel.olumsay);
	}

	[Fact]
	public void HitOnARootWithoutDamageManagerDealsNothing()
	{
		evgenel.olumsay = 0;
		Hit_Body part = Part(new GameObject("enemy"));
		part.OnHit(new RaycastHit(), Bullet(100));
		Assert.Null(part.damageManage);
		Assert.Equal(0, evgenel.olumsay);
	}

	[Fact]
	public void SpinnerTurnsAboutZ()
	{
		gonder spinner = new GameObject("spinner").AddComponent<gonder>();
		Time.deltaTime = 0.02f;
		spinner.gameObject.SendMessage("Update");
		spinner.gameObject.SendMessage("Update");
		// Two frames of 0.02 s adding up to 20 degrees means 500 degrees a second, about z only.
		// The float sum is compared to 3 decimal places.
		Assert.Equal(20f, spinner.transform.eulerAngles.z, 3);
		Assert.Equal(0f, spinner.transform.eulerAngles.x);
	}

	[Fact]
	public void InterstitialIsShownOnceWhenTheSceneStarts()
	{
		reklamlar ads = new GameObject("ads").AddComponent<reklamlar>();
		string output = Output(() => ads.gameObject.SendMessage("Start"));
		Assert.NotNull(ads.AI);
		// Exactly one captured line may mention the interstitial, so Start shows the ad once.
		Assert.Single(output.Split('\n', StringSplitOptions.RemoveEmptyEntries), line => line.Contains("interstitial shown"));
	}
}
