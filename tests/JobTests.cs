// One test a job, through the example's scenes, then the rules they rest on.
// The stand-ins' state is static, so this is the one test class and each test clears it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests {

	readonly StringWriter output = new StringWriter ();

	/// <summary>
	/// xUnit builds a new instance for each test, so each test starts with no saved values and an
	/// empty log.
	/// </summary>
	public JobTests () {
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
	}

	/// <summary>
	/// Camera.main is the camera object that Program.Follow gives the SoundManager's AudioSource,
	/// so this only works while Menu2 or Shop is open.
	/// </summary>
	static bool MusicPlaying {
		get { return Camera.main.GetComponent<AudioSource> ().isPlaying; }
	}

	static UIShop Shop {
		get { return (UIShop) Program.ui; }
	}

	/// <summary>
	/// Counts the output lines that contain the text; for example, two "Ad: interstitial shown"
	/// lines give 2.
	/// </summary>
	int Count (string text) {
		return output.ToString ().Split ('\n').Count (line => line.Contains (text));
	}

	/// <summary>
	/// A saved Sound of 1 is expected to turn the toggle and music on, and 2 to leave them off;
	/// either way, opening shows one ad.
	/// </summary>
	[Theory]
	[InlineData (1, true)]
	[InlineData (2, false)]
	public void MenuOpensWithSavedMusicAndAnAd (int saved, bool on) {
		PlayerPrefs.SetInt ("Sound", saved);
		Assert.True (Program.Open ("Menu2"));
		Assert.Equal (on, ((UIMenu) Program.ui).sound.isOn);
		Assert.Equal (on, MusicPlaying);
		Assert.Equal (1, Count ("interstitial shown"));
	}

	/// <summary>
	/// Every button should log one click, and only MoreGames opens the store link while staying on
	/// Menu2.
	/// </summary>
	[Theory]
	[InlineData ("Shop", "Shop")]
	[InlineData ("Option", "Option")]
	[InlineData ("QuickRace", "LevelSelection")]
	[InlineData ("CareerMode", "LevelSelection")]
	[InlineData ("MoreGames", "Menu2")]
	public void MenuButtonsLoadTheirLevelsAndClick (string button, string level) {
		Program.Open ("Menu2");
		Program.Press (button);
		Assert.Equal (level, Application.loadedLevelName);
		Assert.Equal (1, Count ("Sound: Click"));
		Assert.Equal (button == "MoreGames" ? 1 : 0, Count ("open https://play.google.com/store/apps/developer"));
	}

	/// <summary>
	/// After the Escape frame, Press runs one more frame and Run(1.7f) runs 17, so 1.8 seconds pass
	/// with no quit. Run(0.5f) adds 5 frames, reaching 2.3 seconds, and the quit must fall in that
	/// window.
	/// </summary>
	[Fact]
	public void EscapeShowsAnotherAdAndQuitsTwoSecondsLater () {
		Program.Open ("Menu2");
		Program.Press ("Escape");
		Assert.Equal (2, Count ("interstitial shown"));
		Program.Run (1.7f);
		Assert.Equal (0, Count ("Application: quit"));
		Program.Run (0.5f);
		Assert.Equal (1, Count ("Application: quit"));
	}

	/// <summary>
	/// Sound starts unset at 0, so the first press should save 1 with music on and the second
	/// should save 0 with music off.
	/// </summary>
	[Theory]
	[InlineData ("Menu2")]
	[InlineData ("Shop")]
	public void SoundToggleSavesAndSwitchesMusic (string level) {
		Program.Open (level);
		Program.Press ("Sound");
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
		Assert.True (MusicPlaying);
		Program.Press ("Sound");
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
		Assert.False (MusicPlaying);
	}

	/// <summary>
	/// A SELECTEDCAR of 2 is the third car, index 2 of cars.
	/// </summary>
	[Fact]
	public void ShopOpensWithCashMusicAndSelectedCar () {
		PlayerPrefs.SetInt ("MONEY", 1234);
		PlayerPrefs.SetInt ("Sound", 1);
		PlayerPrefs.SetInt ("SELECTEDCAR", 2);
		Program.Open ("Shop");
		Assert.Equal ("Cash 1234", Shop.my_money.text);
		Assert.True (Shop.sound.isOn);
		Assert.True (MusicPlaying);
		Assert.True (Shop.cars[2].activeSelf);
	}

	/// <summary>
	/// Left from index 0 wraps to 2, and Right from 2 wraps to 0. The next Right lands on 1, and
	/// only that car and its stats stay active.
	/// </summary>
	[Fact]
	public void ShopBrowsingWrapsAndShowsOnlyTheCurrentCar () {
		Program.Open ("Shop");
		Program.Press ("Left");
		Assert.Equal (2, Shop.car_index);
		Program.Press ("Right");
		Assert.Equal (0, Shop.car_index);
		Program.Press ("Right");
		for (int i = 0; i < 3; i++) {
			Assert.Equal (i == 1, Shop.cars[i].activeSelf);
			Assert.Equal (i == 1, Shop.stats[i].activeSelf);
		}
	}

	/// <summary>
	/// The first car is never locked. A CARBUY of 0 locks the second and third cars, 2 unlocks the
	/// second, and 3 unlocks both. A locked third car shows the price 32000, and an unlocked one
	/// leaves the price text null.
	/// </summary>
	[Theory]
	[InlineData (0, true, true)]
	[InlineData (2, false, true)]
	[InlineData (3, false, false)]
	public void ShopLocksFollowCarBuy (int carBuy, bool secondLocked, bool thirdLocked) {
		PlayerPrefs.SetInt ("CARBUY", carBuy);
		Program.Open ("Shop");
		Assert.False (Shop.img_lock.enabled);
		Program.Press ("Right");
		Assert.Equal (secondLocked, Shop.img_lock.enabled);
		Assert.Equal (secondLocked, Shop.txt_price.enabled);
		Assert.Equal (secondLocked, Shop.btn_buy.interactable);
		Assert.Equal (!secondLocked, Shop.btn_select.interactable);
		Program.Press ("Right");
		Assert.Equal (thirdLocked, Shop.img_lock.enabled);
		Assert.Equal (thirdLocked, Shop.txt_price.enabled);
		Assert.Equal (thirdLocked ? "32000" : null, Shop.txt_price.text);
	}

	/// <summary>
	/// Going from 20000 to 5000 makes car 1 cost 15000, and 40000 to 8000 makes car 2 cost 32000. A
	/// buy saves CARBUY as car + 1.
	/// </summary>
	[Theory]
	[InlineData (1, 20000, 5000, 2)]
	[InlineData (2, 40000, 8000, 3)]
	public void ShopBuyTakesThePrice (int car, int money, int left, int carBuy) {
		PlayerPrefs.SetInt ("MONEY", money);
		PlayerPrefs.SetInt ("SELECTEDCAR", car);
		Program.Open ("Shop");
		Program.Press ("Buy");
		Assert.Equal (left, PlayerPrefs.GetInt ("MONEY"));
		Assert.Equal (carBuy, PlayerPrefs.GetInt ("CARBUY"));
		Assert.Equal ("Cash " + left, Shop.my_money.text);
	}

	/// <summary>
	/// The money is set after the shop opens, so the label starts out stale. 31999 is one below the
	/// third car's 32000, so Buy should change nothing but the label.
	/// </summary>
	[Fact]
	public void ShopBuyWithTooLittleCashOnlyRefreshesTheLabel () {
		PlayerPrefs.SetInt ("SELECTEDCAR", 2);
		Program.Open ("Shop");
		PlayerPrefs.SetInt ("MONEY", 31999);
		Program.Press ("Buy");
		Assert.Equal (31999, PlayerPrefs.GetInt ("MONEY"));
		Assert.Equal (0, PlayerPrefs.GetInt ("CARBUY"));
		Assert.Equal ("Cash 31999", Shop.my_money.text);
	}

	/// <summary>
	/// Select loads LevelSelection, which no scene builds, so Press returns false. Open then
	/// rebuilds Shop to test Menu.
	/// </summary>
	[Fact]
	public void ShopSelectSavesTheCarAndMenuGoesBack () {
		Program.Open ("Shop");
		Program.Press ("Right");
		Assert.False (Program.Press ("Select"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SELECTEDCAR"));
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Program.Open ("Shop");
		Program.Press ("Menu");
		Assert.Equal ("Menu2", Application.loadedLevelName);
	}

	/// <summary>
	/// Any word loads TestingAnimationOfMenu, which is not built, so Press returns false.
	/// </summary>
	[Fact]
	public void OptionsLoadTheMenuAnimation () {
		Program.Open ("Option");
		Assert.False (Program.Press ("x"));
		Assert.Equal ("TestingAnimationOfMenu", Application.loadedLevelName);
	}
}
