/*
 * Drives the program through Program.Begin and Program.Do, the same path standard input takes, and
 * checks the results in scene objects, the scripts' statics and the captured output. The
 * constructor resets the shared statics, loads the menu and then sends standard output and error
 * into two writers, so Count sees only lines printed after that point. Helpers turn board points
 * into tap lines and spend a wave's taps above the bees or beside them. Tests run one at a time
 * because Console, Player and the scripts' statics are shared across the process.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/JOBS.md, then the rules they rest on, each driven as the program is: the start's
/// scenes, taps and waits. The scripts keep their state in statics, so each test begins as a fresh program.
/// </summary>
public class JobTests {
	/// <summary>
	/// shown gathers standard output, where sounds, ads and opened links appear; log gathers
	/// standard error, where Debug.Log writes.
	/// </summary>
	StringWriter shown = new StringWriter(), log = new StringWriter();

	public JobTests () {
		// Pause sets timeScale to 0, so a test left paused would give every later test frames in
		// which no game time passes.
		Time.timeScale = 1;
		Ad_shown.ads = 0;
		RevMobSampleAppJavaScript.clk = 0;
		Program.Begin();
		AudioListener.pause = false;
		Console.SetOut(shown);
		Console.SetError(log);
	}

	static void Do (params string[] lines) {
		foreach (string line in lines)
			Program.Do(line);
	}

	/// <summary>
	/// Invariant formatting writes a dot as the decimal mark, which Program.Number expects: Tap(0,
	/// 2.44f) sends "tap 0 2.44".
	/// </summary>
	static void Tap (float x, float y) { Do(FormattableString.Invariant($"tap {x} {y}")); }

	/// <summary>
	/// Find sees only objects active in the hierarchy, so this throws for a label under a hidden
	/// parent, such as Best before GameOver shows.
	/// </summary>
	static string Label (string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	static GameObject[] Bees () { return GameObject.FindGameObjectsWithTag("Bee"); }

	/// <summary>
	/// Trim drops the carriage return that a Windows line end leaves behind.
	/// </summary>
	int Count (string line) { return shown.ToString().Split('\n').Count(l => l.Trim() == line); }

	/// <summary>
	/// A spike tapped 4.84 above each bee, where the raised board is, lands on it when the board drops. Where two bees
	/// share a spot the tap hits the spike already there, so the taps left go where no bee is.
	/// </summary>
	static void TapAboveBees () {
		// The board's box is 13.6 wide around x 0, reaching ±6.8, so clamping to ±6.7 keeps the
		// tap on it for a bee at the field's edge.
		foreach (GameObject bee in Bees())
			Tap(Math.Clamp(bee.transform.position.x, -6.7f, 6.7f), bee.transform.position.y + 4.84f);
		Miss();
	}

	/// <summary>
	/// Taps the menu's Play button. After 3 s the first wave is up, with 2 bees and 2 taps.
	/// </summary>
	static void Play () { Do("tap 0 0", "wait 3"); }

	/// <summary>Clears a wave and waits until the next one's board is up.</summary>
	static void Hunt () {
		TapAboveBees();
		Do("wait 5");
	}

	/// <summary>Uses the wave's taps on the board where no bee is below.</summary>
	static void Miss () {
		// Take reads MouseClick.click once, before any tap is made. With bees at x 0.3 and 4.1,
		// columns 0 and 4 are skipped and two taps go to -6 and -4. y 2.44 is the raised board:
		// -2.4 + 4.84.
		foreach (float x in new[] { -6f, -4, -2, 0, 2, 4, 6 }.Where(x => !Bees().Any(b => Math.Abs(b.transform.position.x - x) < 0.7f)).Take(MouseClick.click))
			Tap(x, 2.44f);
	}

	static bool Shows (string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void PlayLoadsTheGameFromTheMenu () {
		Assert.Equal(0, Application.loadedLevel);
		// The press and the level load it requests both happen in this one tap's frame, so the
		// game scene exists before the asserts run.
		Do("tap 0 0");
		Assert.Equal(1, Count("sound Play"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Shows("wood"));
	}

	[Fact]
	public void AWaveIsHuntedAndTheNextComes () {
		Play();
		Assert.Equal(2, Bees().Length);
		Assert.Equal(2, MouseClick.click);
		TapAboveBees();
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Target").Length);
		Assert.Equal(0, MouseClick.click);
		float count = Timer.count;
		// The count rises by about the score of 2. For the same reason, BubblesPopForMoreTime
		// subtracts MouseClick.Score from Timer.count.
		Do("wait 2.1");
		Assert.Equal(2, MouseClick.Score);
		Assert.InRange(Timer.count, count + 1.9f, count + 2);
		Assert.True(Shows("explosion(Clone)") && Shows("flash(Clone)"));
		Do("wait 0.4");
		Assert.False(Shows("explosion(Clone)") || Shows("flash(Clone)"));
		Do("wait 3");
		Assert.Equal(3, Bees().Length);
		Assert.Equal(3, MouseClick.click);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Target"));
		Assert.Equal(2.44f, GameObject.Find("wood").transform.position.y, 0.01f);
		TapAboveBees();
		Do("wait 4.1");
		Assert.Equal(4, MouseClick.click);
		TapAboveBees();
		// A missed drop ends the game 2.6 s after its taps. After a cleared drop, the same 2.6 s
		// brings a wave of 5 bees instead.
		Do("wait 2.4");
		Assert.False(Shows("GameOver"));
		Do("wait 0.2");
		Assert.Equal(5, Bees().Length);
	}

	[Fact]
	public void TimeRunsOutAndTheGameIsOver () {
		Play();
		Assert.False(Shows("GameOver"));
		// With no tap spent, the game lasts until Timer.count falls from the Time label's 12 to 0.
		Do("wait 12.1");
		Assert.Equal(0, Timer.count);
		Assert.True(Shows("GameOver"));
		Assert.False(Shows("Pause"));
	}

	[Fact]
	public void LabelsShowScoreTimeAndTaps () {
		Play();
		Assert.Equal("0", Label("Score"));
		Assert.Equal("12", Label("Time"));
		Assert.Equal("2", Label("Taps"));
		Tap(0, 2.44f);
		Assert.Equal("1", Label("Taps"));
	}

	[Fact]
	public void TheBestScoreIsStored () {
		// PlayerPrefs keeps values across tests, in memory and in PlayerPrefs.txt, so each
		// best-score test first sets the stored score.
		PlayerPrefs.SetInt("score", 1);
		Play();
		// Hunt scores 2 on wave one. Miss then wastes wave two's taps, and the missed drop ends
		// the game within 3 s.
		Hunt();
		Miss();
		Do("wait 3");
		Assert.Equal("2", Label("Best"));
		Assert.Contains("score=2", File.ReadAllLines("PlayerPrefs.txt"));
	}

	[Fact]
	public void BubblesPopForMoreTime () {
		Play();
		string[] kinds = { "bubble(Clone)", "colony(Clone)" };
		float[] bonus = { 10, 20 };
		int popped = 0;
		RaycastHit hit;
		// Runs at most 400 steps of 0.2 s, 80 s of play. Clearing a wave every 25 steps (5 s)
		// keeps the game going while bubbles cross.
		for (int step = 0; step < 400 && popped < 2; step++) {
			if (step % 25 == 0)
				TapAboveBees();
			Do("wait 0.2");
			GameObject bubble = GameObject.Find(kinds[popped]);
			// A bubble is tapped only once it is past x 7.5 and on screen, and only if a raycast
			// at its centre reaches it rather than a box in front.
			if (bubble == null || bubble.transform.position.x > 7.5f || !Physics.Raycast(Camera.main.ScreenPointToRay(Camera.main.WorldToScreenPoint(bubble.transform.position)), out hit) || hit.collider.gameObject != bubble)
				continue;
			GameObject other = GameObject.Find(kinds[1 - popped]);
			if (other != null && Math.Abs(other.transform.position.x - bubble.transform.position.x) < 1.5f)
				continue;
			// Subtracting the score leaves only the bubble bonus: 10 s for a bubble, 20 s for a
			// colony, less up to 0.1 s ticked away.
			float count = Timer.count - MouseClick.Score;
			Tap(bubble.transform.position.x, bubble.transform.position.y);
			Assert.InRange(Timer.count - MouseClick.Score - count, bonus[popped] - 0.1f, bonus[popped]);
			Tap(bubble.transform.position.x, bubble.transform.position.y);
			Assert.Equal(1, Count("sound " + kinds[popped]));
			Do("wait 1");
			Assert.DoesNotContain(bubble, Player.scene);
			popped++;
		}
		Assert.Equal(2, popped);
	}

	[Fact]
	public void PauseStopsTheGameAndResumeRestoresIt () {
		Play();
		float count = Timer.count;
		Do("tap 7.3 4.7", "wait 1");
		Assert.Equal(0, Time.timeScale);
		// With timeScale 0, frames still run but Player.time and the clock stand still.
		Assert.Equal(count, Timer.count);
		Assert.True(Shows("PauseMenu") && !Shows("Pause"));
		Tap(0, 2.44f);
		Assert.Equal(2, MouseClick.click);
		Do("tap -2.5 4.7");
		Assert.Equal(1, Count("sound Pause"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shows("Pause") && !Shows("PauseMenu"));
		Tap(0, 2.44f);
		Assert.Equal(1, MouseClick.click);
	}

	[Fact]
	public void RestartAndBackToMenu () {
		Play();
		Hunt();
		// Restart from the pause menu counts one ad and brings back wave one, with score 0 and
		// time running normally.
		Do("tap 7.3 4.7", "wait 0.1", "tap 0 4.7", "wait 0.1");
		Assert.Equal(1, Ad_shown.ads);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, MouseClick.Score);
		Assert.Equal(2, Bees().Length);
		Do("tap 7.3 4.7", "wait 0.1", "tap 2.5 4.7", "wait 0.1");
		Assert.Equal(2, Ad_shown.ads);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SoundGoesOffAndOn () {
		// SoundOn and SoundOff share the point (-6, -4). Only the active one is hit, because
		// Raycast skips inactive objects.
		Do("tap -6 -4");
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("Mute"));
		Assert.True(Shows("SoundOff") && !Shows("SoundOn"));
		Do("tap -6 -4");
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("Mute"));
		Assert.True(Shows("SoundOn") && !Shows("SoundOff"));
		// While muted, the Play tap prints no sound line, since AudioSource.Play prints nothing
		// while AudioListener.pause is set.
		Do("tap -6 -4", "tap 0 0");
		Assert.Equal(0, Count("sound Play"));
	}

	[Fact]
	public void ShareOpensTheFeedDialogWithTheScore () {
		Play();
		Hunt();
		Miss();
		Do("wait 3", "tap 0 0");
		string url = shown.ToString().Split('\n').Single(l => l.StartsWith("open "));
		Assert.StartsWith("open https://www.facebook.com/dialog/feed?", url);
		Assert.Contains("&caption=I%20have%20finshed%20with%20the%20score:%20%20%20%202%20.%20", url);
	}

	[Fact]
	public void AdsAreShownAndTheirMessagesLogged () {
		Do("wait 0.1");
		Assert.Equal(1, Count("fullscreen ad shown"));
		Do("tap 6 -4", "tap 6 -3");
		Assert.Equal(2, Count("fullscreen ad shown"));
		Assert.Equal(1, Count("ad link opened"));
		Play();
		// Two taps on Popup bring one banner and no popup; a third tap brings the popup.
		Do("wait 0.2", "tap -7.3 4.7", "tap -7.3 4.7");
		Assert.Equal(1, Count("banner ad at 392,0 512x66 shown"));
		Assert.Equal(0, Count("popup ad shown"));
		Do("tap -7.3 4.7", "wait 0.1");
		Assert.Equal(1, Count("popup ad shown"));
		Do("wait 9");
		Assert.Equal(1, Count("banner ad at 392,0 512x66 hidden"));
		// The clock has run out by now. The GameOver screen's Ad and Offer buttons each add one
		// fullscreen ad.
		Do("wait 3", "tap 2.5 0", "tap 5 0");
		Assert.Equal(4, Count("fullscreen ad shown"));
		// RevMob.Send delivers AdDisplayed to the object named GameObject, whose script logs it.
		Assert.Contains("[RevMob Sample App - JavaScript] Ad displayed", log.ToString());
		Do("tap -5 0", "wait 3");
		// If wave n has n + 1 bees, five cleared waves score 2+3+4+5+6 = 20, past 18. The limit of
		// eight waves ends the loop regardless.
		for (int wave = 0; wave < 8 && MouseClick.Score <= 18; wave++)
			Hunt();
		Do("wait 12");
		Assert.Equal(3, Count("banner ad at 392,0 512x66 shown"));
		Assert.Equal(3, Count("banner ad at 392,0 512x66 hidden"));
	}

	[Fact]
	public void KokoAppearsAndTheFlowerIsPlaced () {
		Do("wait 3.4");
		Assert.False(Shows("koko"));
		Vector3 flower = GameObject.Find("flower").transform.position;
		Assert.InRange(flower.x, -3.5f, 3.5f);
		Assert.InRange(flower.y, -3.2f, -1.6f);
		Do("wait 0.2");
		Assert.True(Shows("koko"));
	}

	[Fact]
	public void AMissedDropEndsTheGameAndTheTimerHoldsWhileItDrops () {
		Play();
		Miss();
		float count = Timer.count;
		Do("wait 2.4");
		Assert.Equal(count, Timer.count);
		Assert.False(Shows("GameOver"));
		Do("wait 0.2");
		Assert.True(Shows("GameOver"));
		Assert.False(Shows("Pause"));
	}

	[Fact]
	public void TheBestScoreIsKeptWhenNotBeaten () {
		PlayerPrefs.SetInt("score", 5);
		Play();
		Miss();
		Do("wait 3");
		Assert.Equal("5", Label("Best"));
		Assert.Equal(5, PlayerPrefs.GetInt("score"));
	}

	[Fact]
	public void ThePauseAdComesOnlyPastTheThreshold () {
		Play();
		int before = Count("fullscreen ad shown");
		Do("tap 7.3 4.7", "wait 0.1");
		Assert.Equal(before, Count("fullscreen ad shown"));
		// Over three pauses, the last without a wait, one fullscreen ad is shown in all; the first
		// pause shows none.
		Do("tap -2.5 4.7", "tap 7.3 4.7", "wait 0.1", "tap -2.5 4.7", "tap 7.3 4.7");
		Assert.Equal(before + 1, Count("fullscreen ad shown"));
	}

	[Fact]
	public void NoBubbleIsLaunchedWhileGameOverShows () {
		Play();
		Miss();
		Do("wait 3");
		Assert.True(Shows("GameOver"));
		for (int second = 0; second < 40; second++) {
			Do("wait 1");
			Assert.False(Shows("bubble(Clone)") || Shows("colony(Clone)"));
		}
	}
}
