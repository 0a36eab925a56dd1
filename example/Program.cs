// The Unity player's part: builds the scenes Menu2, Shop and Option as their Inspector wires them,
// runs their frames and hands them the player's presses.
// dotnet run --project example -- [NAME=NUMBER ...] [WORD ...]
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public const float Step = 0.1f;
	static string scene;
	public static MonoBehaviour ui;
	static Toggle sound;

	public static void Main (string[] args) {
		foreach (string[] pair in args.Select (a => a.Split ('=')).Where (p => p.Length == 2))
			PlayerPrefs.SetInt (pair[0], int.Parse (pair[1]));
		if (!Open ("Menu2"))
			return;
		foreach (string word in args.Where (a => !a.Contains ('='))) {
			if (!Press (word))
				return;
		}
		Run (3);
	}

	// Loads a level as Application.LoadLevel does, then builds it; false when it is not in this code.
	public static bool Open (string level) {
		scene = null;
		Application.LoadLevel (level);
		return Follow ();
	}

	// Runs a frame, hands the word to the open scene, runs a frame; false once the run has ended.
	public static bool Press (string word) {
		if (!Frame ())
			return false;
		if (word == "Escape")
			Engine.Frame (Step, KeyCode.Escape);
		else if (scene == "Option")
			((UIOption) ui).PointerDown ();
		else if (word == "Sound") {
			sound.isOn = !sound.isOn;
			ui.SendMessage ("manageSound");
		} else if (scene == "Menu2")
			((UIMenu) ui).PointerDown (word);
		else
			((UIShop) ui).PointerEnter (word);
		if (!Follow () || !Frame ())
			return false;
		if (scene == "Shop")
			PrintShop ();
		return true;
	}

	// Runs frames for that many seconds of the stand-in's time; false once the run has ended.
	public static bool Run (float seconds) {
		for (float t = Step / 2; t < seconds; t += Step) {
			if (!Frame ())
				return false;
		}
		return true;
	}

	static bool Frame () {
		Engine.Frame (Step);
		return Follow ();
	}

	// Builds the level that was loaded, if it is not built yet, and runs its first frames.
	static bool Follow () {
		string level = Application.loadedLevelName;
		if (level == scene)
			return true;
		scene = level;
		if (level == "Option")
			ui = new GameObject ().AddComponent<UIOption> ();
		else if (level == "Menu2" || level == "Shop") {
			GameObject camera = new GameObject ();
			camera.AddComponent<Camera> ();
			SoundManager manager = camera.AddComponent<SoundManager> ();
			manager.music = camera.AddComponent<AudioSource> ();
			manager.clips = new AudioClip[] { new AudioClip { name = "Click" } };
			sound = new GameObject ().AddComponent<Toggle> ();
			ui = level == "Menu2" ? BuildMenu () : BuildShop ();
		} else {
			Console.WriteLine (level + " is not in this code; the run ends here.");
			return false;
		}
		return Frame () && Frame ();
	}

	static UIMenu BuildMenu () {
		UIMenu menu = new GameObject ().AddComponent<UIMenu> ();
		menu.sound = sound;
		return menu;
	}

	static UIShop BuildShop () {
		UIShop shop = new GameObject ().AddComponent<UIShop> ();
		shop.cars = new GameObject[] { new GameObject (), new GameObject (), new GameObject () };
		shop.stats = new GameObject[] { new GameObject (), new GameObject (), new GameObject () };
		shop.txt_price = new GameObject ().AddComponent<Text> ();
		shop.img_lock = new GameObject ().AddComponent<Image> ();
		shop.img_price = new GameObject ();
		shop.sound = sound;
		shop.select = new GameObject ();
		shop.select.AddComponent<Image> ();
		shop.btn_select = shop.select.AddComponent<Button> ();
		shop.buy = new GameObject ();
		shop.buy.AddComponent<Image> ();
		shop.btn_buy = shop.buy.AddComponent<Button> ();
		shop.my_money = new GameObject ().AddComponent<Text> ();
		return shop;
	}

	// One line of what the shop shows.
	static void PrintShop () {
		UIShop shop = (UIShop) ui;
		Console.WriteLine ("Shop: " + shop.my_money.text + ", car " + (Array.FindIndex (shop.cars, c => c.activeSelf) + 1) + " of 3"
			+ (shop.img_lock.enabled ? ", locked, price " + shop.txt_price.text : ", unlocked")
			+ ", Buy " + (shop.btn_buy.interactable ? "on" : "off") + ", Select " + (shop.btn_select.interactable ? "on" : "off"));
	}
}
