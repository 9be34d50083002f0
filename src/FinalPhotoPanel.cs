/*
 * Shows the character chosen earlier, read from GameManager's characterSelectionIndex, and runs a
 * blink loop on it that never ends. Its buttons play a click sound and then either return through
 * GameNavigationController or open an external page.
 */
using UnityEngine;

public class FinalPhotoPanel : BasePanel {

	public GameObject[] characters;
	public GameObject[] eyes;
	public GameObject eyeBlinks;
	void Start () {
		// The index must lie within characters. Index 0 gets its own eyes, and every other index
		// shares eyes[1].
		characters[Singleton<GameManager>.Instance.characterSelectionIndex].SetActive(true);
		if(Singleton<GameManager>.Instance.characterSelectionIndex==0){
			eyes[0].SetActive(true);
		}else{
			eyes[1].SetActive(true);
		}
		Invoke("OnEyeBlinks",0.5f);
	}

	/// <summary>
	/// The blinks chain through Invoke. eyeBlinks shows for 0.2 s each time. The gaps are then 3 s,
	/// then 0.7 s, then 3 s, and OnEyesClosed3 calls back here, so a double blink follows each long
	/// pause.
	/// </summary>
	void OnEyeBlinks(){
		eyeBlinks.SetActive(true);
		Invoke("OnEyesClosed",0.2f);
	}
	void OnEyesClosed(){
		eyeBlinks.SetActive(false);
		Invoke("OnEyeBlinks2",3);
	}

	void OnEyeBlinks2(){
		eyeBlinks.SetActive(true);
		Invoke("OnEyesClosed2",0.2f);
	}
	void OnEyesClosed2(){
		eyeBlinks.SetActive(false);
		Invoke("OnEyeBlinks3",0.7f);
	}

	void OnEyeBlinks3(){
		eyeBlinks.SetActive(true);
		Invoke("OnEyesClosed3",0.2f);
	}
	void OnEyesClosed3(){
		eyeBlinks.SetActive(false);
		Invoke("OnEyeBlinks",3);
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void OnFinalSound(){
		Singleton<SoundManager>.Instance.PlayFinalSound();
	}

	public void OnNextCharacterButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		// Pops back to an earlier state instead of pushing a new panel, as the main menu's Play
		// button does.
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
	}

	public void OnHomeButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);
	}

	public void OnShareButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}

	public void OnMoreGamesButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=BELDAREL+Techs");
	}
}
