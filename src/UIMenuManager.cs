/*
 * Drives a main menu: on Start it reads the saved progress and difficulty from PlayerPrefs, looks
 * up its buttons and texts by name, and hides the level-select buttons and extra texts. The button
 * handlers then switch the screen between the main buttons and a level list whose length follows
 * the saved progress, load a level scene, quit, or toggle the credits text, the saved difficulty
 * and a pair of pig objects. Each handler first plays the shared click sound, so UseButton must be
 * assigned before any button is used.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class UIMenuManager : MonoBehaviour {

	public Text TitleText;
	public Text CreditsText;
	public Text ChangeText;
	public GameObject PigBig;
	public GameObject SmallPig;
	/// <summary>
	/// Credits toggle state: 0 means the credits text is hidden; Credits flips it between 0 and 1.
	/// </summary>
	public int enabledCredits;
	public int enabledChange;
	/// <summary>
	/// Pig toggle state: 0 shows SmallPig and 1 shows PigBig; any value other than 0 is treated
	/// like 1.
	/// </summary>
	public int enabledPig;
	/// <summary>
	/// The initializer is replaced in Start by the saved "SaveDifficulty" value, which PlayerPrefs
	/// returns as 0 when the key was never written, so a first run starts at 0, not 1.
	/// </summary>
	public int difficultyLoad = 1;

	public Button NewGameButton;
	public Button OptionsButton;
	public Button CreditsButton;
	public Button ExitButton;
	public Button NightmareButton;
	public Button BackToMenuButton;
	public Button Nightmare1Button;
	public Button Nightmare2Button;
	public Button Nightmare3Button;
	public Button Nightmare4Button;
	public Button Nightmare5Button;
	public Button Nightmare6Button;
	public Button Nightmare7Button;
	public Button Nightmare8Button;
	public Button Nightmare9Button;
	public Button Nightmare10Button;

	/// <summary>
	/// Saved progress from the "Saved" key; StartNightmare shows level buttons 1 through loadGame +
	/// 1, up to 10.
	/// </summary>
	public int loadGame;

	public AudioSource Creepy;
	public AudioSource UseButton;
	public AudioSource PigSound;

	void Start () {

		// A missing key yields 0 here, which later shows only the first level button.
		loadGame = PlayerPrefs.GetInt ("Saved");
		difficultyLoad = PlayerPrefs.GetInt ("SaveDifficulty");

		// GameObject.Find returns only active objects, so these lookups must run while the buttons
		// are still active; the SetActive(false) calls below come after them for that reason.
		NewGameButton = GameObject.Find ("NewGameButton").GetComponent<Button> ();
		OptionsButton = GameObject.Find ("OptionsButton").GetComponent<Button> ();
		CreditsButton = GameObject.Find ("CreditsButton").GetComponent<Button> ();
		ExitButton = GameObject.Find ("ExitButton").GetComponent<Button> ();
		NightmareButton = GameObject.Find ("NightmareButton").GetComponent<Button> ();
		Nightmare1Button = GameObject.Find ("Nightmare1Button").GetComponent<Button> ();
		Nightmare2Button = GameObject.Find ("Nightmare2Button").GetComponent<Button> ();
		Nightmare3Button = GameObject.Find ("Nightmare3Button").GetComponent<Button> ();
		Nightmare4Button = GameObject.Find ("Nightmare4Button").GetComponent<Button> ();
		Nightmare5Button = GameObject.Find ("Nightmare5Button").GetComponent<Button> ();
		Nightmare6Button = GameObject.Find ("Nightmare6Button").GetComponent<Button> ();
		Nightmare7Button = GameObject.Find ("Nightmare7Button").GetComponent<Button> ();
		Nightmare8Button = GameObject.Find ("Nightmare8Button").GetComponent<Button> ();
		Nightmare9Button = GameObject.Find ("Nightmare9Button").GetComponent<Button> ();
		Nightmare10Button = GameObject.Find ("Nightmare10Button").GetComponent<Button> ();
		BackToMenuButton = GameObject.Find ("BackToMenu").GetComponent<Button> ();

		// PigBig and SmallPig are not looked up by name and must be assigned in the Inspector, or
		// this line throws.
		PigBig.SetActive (false);
		TitleText = GameObject.Find ("TitleText").GetComponent<Text> ();
		CreditsText = GameObject.Find ("CreditsText").GetComponent<Text> ();
		ChangeText = GameObject.Find ("ChangeText").GetComponent<Text> ();

		// Fades the title's alpha toward full over five seconds, scaled by Time.timeScale because
		// ignoreTimeScale is false.
		TitleText.CrossFadeAlpha (1f, 5.0f, false);
		CreditsText.enabled = false;
		ChangeText.enabled = false;

		// Hides the level list and the back button so only the main buttons show until
		// StartNightmare is pressed.
		Nightmare1Button.gameObject.SetActive (false);
		Nightmare2Button.gameObject.SetActive (false);
		BackToMenuButton.gameObject.SetActive (false);
		Nightmare3Button.gameObject.SetActive (false);
		Nightmare4Button.gameObject.SetActive (false);
		Nightmare5Button.gameObject.SetActive (false);
		Nightmare6Button.gameObject.SetActive (false);
		Nightmare7Button.gameObject.SetActive (false);
		Nightmare8Button.gameObject.SetActive (false);
		Nightmare9Button.gameObject.SetActive (false);
		Nightmare10Button.gameObject.SetActive (false);
	}

	void Update(){

	}
	
	/// <summary>
	/// Swaps the main buttons for the level list. Level 1 is always shown, and each saved progress
	/// value from 1 to 9 unlocks buttons 2 through loadGame + 1. For example, loadGame = 3 shows
	/// Nightmare1 through Nightmare4 and hides 5 through 10. For 0, or any value above 9, no branch
	/// runs, so buttons 2 to 10 keep whatever state Start or BackToMenuOn left them in, which is
	/// hidden.
	/// </summary>
	public void StartNightmare(){
		UseButton.Play();
		// Clears any difficulty message left by ChangeDream so it does not show over the level
		// list.
		ChangeText.enabled = false;
		NewGameButton.gameObject.SetActive(false);
		OptionsButton.gameObject.SetActive(false);
		CreditsButton.gameObject.SetActive(false);
		ExitButton.gameObject.SetActive(false);
		NightmareButton.gameObject.SetActive (false);
		Nightmare1Button.gameObject.SetActive (true);

		if (loadGame == 1) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (false);
			Nightmare4Button.gameObject.SetActive (false);
			Nightmare5Button.gameObject.SetActive (false);
			Nightmare6Button.gameObject.SetActive (false);
			Nightmare7Button.gameObject.SetActive (false);
			Nightmare8Button.gameObject.SetActive (false);
			Nightmare9Button.gameObject.SetActive (false);
			Nightmare10Button.gameObject.SetActive (false);
		}
		if (loadGame == 2) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (true);
			Nightmare4Button.gameObject.SetActive (false);
			Nightmare5Button.gameObject.SetActive (false);
			Nightmare6Button.gameObject.SetActive (false);
			Nightmare7Button.gameObject.SetActive (false);
			Nightmare8Button.gameObject.SetActive (false);
			Nightmare9Button.gameObject.SetActive (false);
			Nightmare10Button.gameObject.SetActive (false);
		}
		if (loadGame == 3) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (true);
			Nightmare4Button.gameObject.SetActive (true);
			Nightmare5Button.gameObject.SetActive (false);
			Nightmare6Button.gameObject.SetActive (false);
			Nightmare7Button.gameObject.SetActive (false);
			Nightmare8Button.gameObject.SetActive (false);
			Nightmare9Button.gameObject.SetActive (false);
			Nightmare10Button.gameObject.SetActive (false);
		}
		if (loadGame == 4) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (true);
			Nightmare4Button.gameObject.SetActive (true);
			Nightmare5Button.gameObject.SetActive (true);
			Nightmare6Button.gameObject.SetActive (false);
			Nightmare7Button.gameObject.SetActive (false);
			Nightmare8Button.gameObject.SetActive (false);
			Nightmare9Button.gameObject.SetActive (false);
			Nightmare10Button.gameObject.SetActive (false);
		}
		if (loadGame == 5) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (true);
			Nightmare4Button.gameObject.SetActive (true);
			Nightmare5Button.gameObject.SetActive (true);
			Nightmare6Button.gameObject.SetActive (true);
			Nightmare7Button.gameObject.SetActive (false);
			Nightmare8Button.gameObject.SetActive (false);
			Nightmare9Button.gameObject.SetActive (false);
			Nightmare10Button.gameObject.SetActive (false);
		}
		if (loadGame == 6) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (true);
			Nightmare4Button.gameObject.SetActive (true);
			Nightmare5Button.gameObject.SetActive (true);
			Nightmare6Button.gameObject.SetActive (true);
			Nightmare7Button.gameObject.SetActive (true);
			Nightmare8Button.gameObject.SetActive (false);
			Nightmare9Button.gameObject.SetActive (false);
			Nightmare10Button.gameObject.SetActive (false);
		}
		if (loadGame == 7) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (true);
			Nightmare4Button.gameObject.SetActive (true);
			Nightmare5Button.gameObject.SetActive (true);
			Nightmare6Button.gameObject.SetActive (true);
			Nightmare7Button.gameObject.SetActive (true);
			Nightmare8Button.gameObject.SetActive (true);
			Nightmare9Button.gameObject.SetActive (false);
			Nightmare10Button.gameObject.SetActive (false);
		}
		if (loadGame == 8) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (true);
			Nightmare4Button.gameObject.SetActive (true);
			Nightmare5Button.gameObject.SetActive (true);
			Nightmare6Button.gameObject.SetActive (true);
			Nightmare7Button.gameObject.SetActive (true);
			Nightmare8Button.gameObject.SetActive (true);
			Nightmare9Button.gameObject.SetActive (true);
			Nightmare10Button.gameObject.SetActive (false);
		}
		if (loadGame == 9) {
			Nightmare2Button.gameObject.SetActive (true);
			Nightmare3Button.gameObject.SetActive (true);
			Nightmare4Button.gameObject.SetActive (true);
			Nightmare5Button.gameObject.SetActive (true);
			Nightmare6Button.gameObject.SetActive (true);
			Nightmare7Button.gameObject.SetActive (true);
			Nightmare8Button.gameObject.SetActive (true);
			Nightmare9Button.gameObject.SetActive (true);
			Nightmare10Button.gameObject.SetActive (true);
		}
		// The back button is shown in every case so the player can always return to the main
		// buttons.
		BackToMenuButton.gameObject.SetActive(true);

	}

	/// <summary>
	/// Reverses StartNightmare: it restores the five main buttons and hides all ten level buttons
	/// and itself. It does not touch the credits, difficulty or pig state.
	/// </summary>
	public void BackToMenuOn(){
		UseButton.Play();
		NewGameButton.gameObject.SetActive (true);
		OptionsButton.gameObject.SetActive (true);
		CreditsButton.gameObject.SetActive (true);
		ExitButton.gameObject.SetActive (true);
		NightmareButton.gameObject.SetActive (true);
		Nightmare1Button.gameObject.SetActive (false);
		Nightmare2Button.gameObject.SetActive (false);
		Nightmare3Button.gameObject.SetActive (false);
		Nightmare4Button.gameObject.SetActive (false);
		Nightmare5Button.gameObject.SetActive (false);
		Nightmare6Button.gameObject.SetActive (false);
		Nightmare7Button.gameObject.SetActive (false);
		Nightmare8Button.gameObject.SetActive (false);
		Nightmare9Button.gameObject.SetActive (false);
		Nightmare10Button.gameObject.SetActive (false);
		BackToMenuButton.gameObject.SetActive (false);
	}

	public void Nightmare1ButtonOn(){
		UseButton.Play ();
		// The scene name must be in the build's scene list for LoadScene to find it; each
		// NightmareNButtonOn handler loads the matching "LevelN".
		SceneManager.LoadScene ("Level1");
	}

	public void Nightmare2ButtonOn(){
		UseButton.Play ();
		SceneManager.LoadScene ("Level2");
	}
	public void Nightmare3ButtonOn(){
		UseButton.Play ();
		SceneManager.LoadScene ("Level3");
	}
	public void Nightmare4ButtonOn(){
		UseButton.Play ();
		SceneManager.LoadScene ("Level4");
	}
	public void Nightmare5ButtonOn(){
		UseButton.Play ();
		SceneManager.LoadScene ("Level5");
	}
	public void Nightmare6ButtonOn(){
		UseButton.Play ();
		SceneManager.LoadScene ("Level6");
	}
	public void Nightmare7ButtonOn(){
		UseButton.Play ();
		SceneManager.LoadScene ("Level7");
	}
	public void Nightmare8ButtonOn(){
		UseButton.Play ();
		SceneManager.LoadScene ("Level8");
	}

	/// <summary>
	/// Application.Quit has no effect in the editor, so this only closes a built player.
	/// </summary>
	public void Exit(){
		UseButton.Play();
		Application.Quit ();
	}

	/// <summary>
	/// Only plays sounds; it changes no menu state.
	/// </summary>
	public void SecretNightmare(){
		UseButton.Play();
		Creepy.Play ();
	}

	/// <summary>
	/// Shows or hides the credits text on alternate presses, tracked by enabledCredits.
	/// </summary>
	public void Credits(){
		UseButton.Play();
		if (enabledCredits == 0) {
			CreditsText.enabled = true;
			enabledCredits = 1;
		}else{
			CreditsText.enabled = false;
			enabledCredits = 0;
		}
}

	/// <summary>
	/// Flips the saved difficulty between 1 and 0, writes it straight to PlayerPrefs and reads it
	/// back into difficultyLoad. When the value is 1, the message shows "Easy." and 0 is stored.
	/// Any other value, including the 0 from a fresh install, shows "Hard." and stores 1. A first
	/// press on a new save therefore reads "Hard.".
	/// </summary>
	public void ChangeDream(){
		UseButton.Play();
		if (difficultyLoad == 1) {
			ChangeText.enabled = true;
			ChangeText.text = "Easy.";
			PlayerPrefs.SetInt ("SaveDifficulty", 0);
			difficultyLoad = PlayerPrefs.GetInt ("SaveDifficulty");
		} else {
			ChangeText.enabled = true;
			ChangeText.text = "Hard."; 
			PlayerPrefs.SetInt ("SaveDifficulty", 1);
			difficultyLoad = PlayerPrefs.GetInt ("SaveDifficulty");
		}
	}
	/// <summary>
	/// The pig sound plays on every press. PigBig and SmallPig are always set to opposite states,
	/// so exactly one of them is visible after each call.
	/// </summary>
	public void NightmareDream(){
		UseButton.Play();
		PigSound.Play ();
		if(enabledPig == 0){ 
			PigBig.SetActive (true);
			enabledPig = 1;
			SmallPig.SetActive (false);
		}else{
			PigBig.SetActive (false);
			enabledPig = 0;
			SmallPig.SetActive (true);
			}
	}
}
