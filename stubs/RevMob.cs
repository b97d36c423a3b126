// A plain stand-in for the RevMob ad SDK, which can't be had here, with only the members that src/ calls.
// No ad is fetched: each Show, Hide and Open prints one line saying what appeared or went, and the SDK's
// messages go to the scene object named in Start, as the SDK's callbacks do.
using System;
using System.Collections.Generic;
using UnityEngine;

public class RevMob {

	public enum Position { TopCenter }

	string listener;

	public static RevMob Start (Dictionary<string, string> appIds, string gameObjectName) {
		RevMob session = new RevMob { listener = gameObjectName };
		session.Send("SessionIsStarted", null);
		return session;
	}

	internal void Send (string message, object adUnitType) {
		GameObject o = GameObject.Find(listener);
		if (o != null)
			o.SendMessage(message, adUnitType);
	}

	/// <summary>This program plays the device.</summary>
	public bool IsDevice () { return true; }

	public RevMobFullscreen CreateFullscreen () { return new RevMobFullscreen { session = this, what = "fullscreen ad" }; }

	public RevMobPopup CreatePopup () { return new RevMobPopup { session = this, what = "popup ad" }; }

	public RevMobBanner CreateBanner (Position position, int x, int y, int width, int height) {
		return new RevMobBanner { session = this, what = "banner ad at " + x + "," + y + " " + width + "x" + height };
	}

	public RevMobLink CreateButton () { return new RevMobLink(); }
}

public class RevMobAd {
	internal RevMob session;
	internal string what;

	public void Show () {
		Console.WriteLine(what + " shown");
		session.Send("AdDisplayed", what);
	}
}

public class RevMobFullscreen : RevMobAd { }

public class RevMobPopup : RevMobAd { }

public class RevMobBanner : RevMobAd {
	public void Hide () { Console.WriteLine(what + " hidden"); }
}

public class RevMobLink {
	public void Open () { Console.WriteLine("ad link opened"); }
}
