// The start: it does the part of the Unity player that the engine stand-in leaves, building the menu (scene 0)
// and the game (scene 1) from the scripts in code, as their scene files would, and feeding the engine the
// lines typed on standard input: "tap X Y" (a tap at that board point), "wait S" (S seconds of frames) and
// "show" (each active object with its position and label text).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main () {
		Begin();
		string line;
		while ((line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>Registers the two scenes and loads the menu.</summary>
	public static void Begin () {
		Application.levels = new Action[] { Menu, Game };
		Application.LoadLevel(0);
		Player.Frame();
	}

	public static void Do (string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		if (word.Length == 3 && word[0] == "tap" && Number(word[1], out x) && Number(word[2], out y)) {
			Player.Tap(Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)));
			Player.Frame();
		} else if (word.Length == 2 && word[0] == "wait" && Number(word[1], out x)) {
			for (int i = 0; i < Math.Round(x / 0.02f); i++)
				Player.Frame();
		} else if (word.Length == 1 && word[0] == "show") {
			foreach (GameObject o in Player.scene.Where(o => o.activeInHierarchy)) {
				Text label = o.GetComponent<Text>();
				Console.WriteLine(o.name + " " + o.transform.position.x.ToString("0.##", CultureInfo.InvariantCulture) + " " + o.transform.position.y.ToString("0.##", CultureInfo.InvariantCulture) + (label == null ? "" : " \"" + label.text + "\""));
			}
		} else
			Console.Error.WriteLine("can't read: " + line);
	}

	static bool Number (string word, out float value) { return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value); }

	static GameObject Thing (string name, float x, float y, GameObject parent = null) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, -2);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>A button: in front of the board, with a box to tap and a sound.</summary>
	static GameObject Tappable (string name, float x, float y, GameObject parent = null) {
		GameObject o = Thing(name, x, y, parent);
		o.AddComponent<Collider>().size = new Vector3(1.2f, 0.5f, 0.2f);
		o.AddComponent<AudioSource>();
		return o;
	}

	static GameObject Label (string name, float x, float y, GameObject parent = null) {
		GameObject o = Thing(name, x, y, parent);
		o.AddComponent<Text>();
		return o;
	}

	static GameObject Prefab (string name, string tag, float size) {
		GameObject o = GameObject.Prefab(name);
		o.tag = tag;
		o.AddComponent<Collider>().size = new Vector3(size, size, size);
		return o;
	}

	static GameObject Bubble (string name, float size) {
		GameObject o = Prefab(name, "Untagged", size);
		o.AddComponent<Rigidbody>();
		o.AddComponent<AudioSource>();
		return o;
	}

	static void Menu () {
		Tappable("Play", 0, 0).AddComponent<Play>();
		GameObject on = Tappable("SoundOn", -6, -4), off = Tappable("SoundOff", -6, -4);
		on.AddComponent<Sound_ON>().SoundOFF = off;
		off.AddComponent<Sound_OFF>().SoundON = on;
		off.SetActive(false);
		RevMobButton ads = Tappable("Ads", 6, -4).AddComponent<RevMobButton>();
		Tappable("AdLink", 6, -3).AddComponent<Button>().onClick = ads.AdBut;
		Thing("StartAd", 0, 6).AddComponent<RevMobFullStart>();
		GameObject koko = Thing("koko", 4, 2);
		koko.SetActive(false);
		Thing("Kokou", 0, 6).AddComponent<Anime_Kokou>().koko = koko;
		Thing("flower", 0, 0).AddComponent<RandomPlacement>();
	}

	/// <summary>The board hangs low over the bee field (x -6.75..6.75, y -4.2..-0.6) and rises 4.84 above it;
	/// buttons sit above the raised board, or on the screens that cover it.</summary>
	static void Game () {
		GameObject wood = new GameObject("wood");
		wood.transform.position = new Vector3(0, -2.4f, 0);
		wood.AddComponent<Collider>().size = new Vector3(13.6f, 3.8f, 1);

		GameObject spike = Prefab("spike", "Target", 0.4f);
		CollisionOn kill = spike.AddComponent<CollisionOn>();
		kill.exp = GameObject.Prefab("explosion");
		kill.flsh = GameObject.Prefab("flash");
		GameObject bee = Prefab("bee", "Bee", 0.8f);
		bee.AddComponent<Rigidbody>();
		bee.AddComponent<BeeCollision>();

		GameObject pause = Tappable("Pause", 7.3f, 4.7f);
		GameObject menu = Thing("PauseMenu", 0, 4.7f);
		GameObject over = Thing("GameOver", 0, 0);

		GameObject hunt = new GameObject("Hunt");
		MouseClick click = hunt.AddComponent<MouseClick>();
		click.particle = spike;
		click.pos = wood.transform;
		click.@object = wood;
		click.gameobjects = new GameObject[0];
		Bee bees = hunt.AddComponent<Bee>();
		bees.bee = bee;
		bees.wood = wood;
		bees.GameOver = over;
		bees.pause = pause;

		GameObject clock = Thing("Timer", -20, 0);
		clock.AddComponent<Collider>();
		Timer timer = clock.AddComponent<Timer>();
		timer.GOver = over;
		timer.pause = pause;

		Label("Score", -6, -4.9f).AddComponent<ScoreGuI>();
		Label("Time", 0, -4.9f).AddComponent<TimerGUI>();
		Label("Taps", 6, -4.9f).AddComponent<TargetCount>();

		pause.AddComponent<Pause>().ps = menu;
		Resume resume = Tappable("Resume", -2.5f, 4.7f, menu).AddComponent<Resume>();
		resume.rs = menu;
		resume.button = pause;
		resume.wood = wood;
		Tappable("Restart", 0, 4.7f, menu).AddComponent<Restart>();
		GameObject back = Tappable("Menu", 2.5f, 4.7f, menu);
		back.AddComponent<BackToMenu>().playMisc = back;
		menu.SetActive(false);

		Label("Best", 0, 1.5f, over).AddComponent<HighScoreGuI>();
		Tappable("Restart", -5, 0, over).AddComponent<Restart>();
		back = Tappable("Menu", -2.5f, 0, over);
		back.AddComponent<BackToMenu>().playMisc = back;
		Tappable("Share", 0, 0, over).AddComponent<FBSHARE>();
		Tappable("Ad", 2.5f, 0, over).AddComponent<RevMobFull>();
		Tappable("Offer", 5, 0, over).AddComponent<Button>().onClick = Restart.call_it;
		over.SetActive(false);

		BubbleShoot single = Thing("Bubbles", 8.4f, -2).AddComponent<BubbleShoot>();
		single.bub = Bubble("bubble", 0.8f);
		single.bub.AddComponent<AdBubble>();
		single.gOver = over;
		BubColShoot colony = Thing("Colonies", 8.4f, -2).AddComponent<BubColShoot>();
		colony.bub = Bubble("colony", 1.2f);
		colony.bub.AddComponent<AdBubbleColony>();
		colony.gOver = over;

		new GameObject("GameObject").AddComponent<RevMobSampleAppJavaScript>();
		Tappable("Popup", -7.3f, 4.7f).AddComponent<PopupClk>();
	}
}
