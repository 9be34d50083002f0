/*
 * Main menu that mutes or unmutes all audio through AudioListener.volume and keeps the on/off
 * icons matching. Play and feedback presses push new panels through GameNavigationController.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel {

	public GameObject soundOn;
	public GameObject soundOff;
	/// <summary>
	/// Start resyncs it with AudioListener.volume, a global setting that
	/// outlives this panel.
	/// </summary>
	bool isSoundOn=true;
	void Start () {
		// Only a volume of exactly 0 counts as muted. Any other value shows the on icon and leaves
		// isSoundOn true.
		if(AudioListener.volume==0){
			soundOff.SetActive(true);
			soundOn.SetActive(false);
			isSoundOn=false;
		}else{
			soundOff.SetActive(false);
			soundOn.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnPlayButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SelectionScene);
	}

	public void OnPrivacyPolicyButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}

	public void OnSoundButtonClickecd(){
		if(isSoundOn){
			AudioListener.volume=0;
			// The click plays after the volume changes. Muting therefore silences this click, and
			// unmuting lets it be heard.
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			soundOff.SetActive(true);
			soundOn.SetActive(false);
			isSoundOn=false;
		}else{
			AudioListener.volume=1;
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			soundOn.SetActive(true);
			soundOff.SetActive(false);
			isSoundOn=true;
		}
	}

	public void OnMoreGamesButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=BELDAREL+Techs");
	}

	public void OnFeedBackClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.RateUs);
	}
}
