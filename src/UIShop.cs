/*
 * Runs the car shop screen, with car_index choosing which car and stats object Update shows each
 * frame. UnlockCars then sets the lock image, price and buy/select buttons from the saved CARBUY
 * value. PointerEnter handles button operation strings: a purchase subtracts the price from the
 * saved MONEY and records it in CARBUY, Select saves SELECTEDCAR and loads level selection, and
 * Right/Left cycle the index through 0..2. Music follows the saved Sound preference, as on the
 * menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIShop : MonoBehaviour {

	/// <summary>
	/// Indexed by car_index; stats needs at least as many entries as cars, because Update indexes
	/// both with the same i.
	/// </summary>
	public GameObject[] cars;
	public GameObject[] stats;
	public int car_index = 0;

	public Text txt_price;
	public Image img_lock;
	public GameObject img_price;

	private bool is_lock=false;

	/// <summary>
	/// Prices for the cars at index 1 and 2; the car at index 0 has no purchase path.
	/// </summary>
	public int car_price2 = 15000;
	public int car_price3 = 32000;
	public Toggle sound;

	public GameObject select;
	public GameObject buy;

	public Button btn_select;
	public Button btn_buy;

	public Text my_money;

	// Use this for initialization
	void Start () {

		my_money.text = "Cash " + PlayerPrefs.GetInt ("MONEY");

		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			sound.isOn = true;
			Camera.main.SendMessage("MusicOn");
		}
		else
		{
			sound.isOn=false;
			Camera.main.SendMessage("MusicFalse");
		}

		// The shop opens on the saved selected car; an unsaved key yields 0, the free car.
		car_index = PlayerPrefs.GetInt ("SELECTEDCAR");
	}
	
	// Update is called once per frame
	void Update () {

		// Only the car and stats at car_index stay active; if car_index matches no entry, all are
		// hidden.
		for (int i = 0; i < cars.Length; i++) {
			if(i == car_index){
				cars[i].SetActive(true);
				stats[i].SetActive(true);
			}
			else{
				cars[i].SetActive(false);
				stats[i].SetActive(false);
			}
		}
		UnlockCars ();
	}

	/// <summary>
	/// CARBUY holds a single number: 2 or more unlocks the index 1 car, and exactly 3 unlocks the
	/// index 2 car, so 3 shows both as owned. A locked car shows its price and enables only Buy; an
	/// owned one enables only Select. An index outside 0..2 leaves the UI unchanged.
	/// </summary>
	void UnlockCars()
	{
		if (car_index == 0) {
			img_lock.enabled = false;
			txt_price.enabled = false;
			img_price.SetActive (false);
			btn_buy.interactable =false;
			btn_select.interactable = true;
		}
		else if (car_index == 1)
		{
			if(PlayerPrefs.GetInt("CARBUY") >= 2)
			{
				Debug.Log ("AGAYA");
				img_lock.enabled = false;
				img_price.SetActive (false);
				txt_price.enabled = false;
				btn_buy.interactable = false;
				btn_select.interactable = true;
			}
			else
			{
				img_lock.enabled = true;
				txt_price.enabled = true;
				img_price.SetActive (true);
				txt_price.text = car_price2.ToString();
				btn_buy.interactable = true;
				btn_select.interactable = false;
			}
		}
		else if (car_index == 2)
		{
			if(PlayerPrefs.GetInt("CARBUY") == 3)
			{

				Debug.Log ("CAR INDEX " + car_index);
				img_lock.enabled = false;
				img_price.SetActive (false);
				btn_buy.interactable =false;
				txt_price.enabled=false;
				btn_select.interactable = true;
			}
			else
			{
				img_lock.enabled=true;
				txt_price.enabled=true;
				img_price.SetActive(true);
				txt_price.text = car_price3.ToString();
				btn_buy.interactable =true;
				btn_select.interactable = false;
			}
		}
	}


	public void PointerEnter(string operation) {
		if (operation == "Menu") {
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel ("Menu2");
		} else if (operation == "Buy") {
			Camera.main.SendMessage("SoundEffect","Click");
			// Example: with MONEY at 20000 on car 1, the 15000 price leaves 5000 and CARBUY
			// becomes 2. With less money than the price, nothing is saved.
			if(car_index == 1 && PlayerPrefs.GetInt("MONEY") >= car_price2 && PlayerPrefs.GetInt("CARBUY") != 2) {
				PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY") - car_price2);
				PlayerPrefs.SetInt("CARBUY", 2);
			} else if (car_index == 2 && PlayerPrefs.GetInt("MONEY") >= car_price3) {
				PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY") - car_price3);
				PlayerPrefs.SetInt("CARBUY", 3);
			}

			// Refreshed even when no purchase took place.
			my_money.text = "Cash " + PlayerPrefs.GetInt ("MONEY");
		
		} else if (operation == "Select") {
			Camera.main.SendMessage("SoundEffect","Click");
			PlayerPrefs.SetInt ("SELECTEDCAR", car_index);
			Application.LoadLevel ("LevelSelection");
			
		} else if (operation == "Right") {
			Camera.main.SendMessage("SoundEffect","Click");
			car_index++;
			// Wraps at both ends so the index stays within 0..2, the three cases UnlockCars
			// handles.
			if(car_index > 2){
				car_index=0;
			}
		} else if (operation == "Left") {
			Camera.main.SendMessage("SoundEffect","Click");
			car_index--;
			if(car_index < 0) {
				car_index=2;
			}
		}
	}

	

	private void disableSelect() {
		select.GetComponent<Image>().enabled = false;
		select.GetComponent<Button>().enabled = false;
	}
	
	private void enableSelect() {
		select.GetComponent<Image>().enabled = true;
		select.GetComponent<Button>().enabled = true;
	}
	
	private void disableBuy() {
		buy.GetComponent<Image>().enabled = false;
		buy.GetComponent<Button>().enabled = false;
	}
	
	private void enableBuy() {
		buy.GetComponent<Image>().enabled = true;
		buy.GetComponent<Button>().enabled = true;
	}

	/// <summary>
	/// Saves 1 or 0 under Sound, the value Start reads back.
	/// </summary>
	public void manageSound()
	{
		if(sound.isOn)
		{
			PlayerPrefs.SetInt("Sound", 1);
			Camera.main.SendMessage("MusicOn");
		}
		else
		{
			PlayerPrefs.SetInt("Sound", 0);
			Camera.main.SendMessage("MusicFalse");
		}
	}
}
