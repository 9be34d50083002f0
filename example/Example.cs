/*
 * Builds panels and a sound player from plain game objects, then replays text steps against them,
 * printing after each step the top panel and what it shows. Build must run first, since it fills
 * the navigation controller and pushes MainMenu for Top to find. A step is wait:seconds,
 * photo:index, or a top-panel method name followed by the names of visible children to pass in.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using State = GameNavigationController.GameState;

public static class Example {

	public static void Main(string[] args){
		Build();
		Show("start");
		foreach(string step in args){
			string[] parts = step.Split(':');
			BasePanel panel = Top();
			if(parts[0]=="wait"){
				// Invariant culture, so "0.5" parses the same under any locale.
				MonoBehaviour.Advance(float.Parse(parts[1], CultureInfo.InvariantCulture));
			}else if(parts[0]=="photo"){
				Singleton<GameManager>.Instance.characterSelectionIndex = int.Parse(parts[1]);
				GameNavigationController.Instance.PushPanel(State.FinalPhoto);
			}else{
				// E.g. btnStarClicked:4 calls btnStarClicked with the visible child named "4"; a
				// name with no visible child makes First throw.
				panel.GetType().GetMethod(parts[0]).Invoke(panel, parts.Skip(1).Select(name => Showing(panel).First(shown => shown.name==name)).ToArray());
			}
			Show(step);
		}
	}

	public static void Build(){
		MainMenuPanel menu = Panel<MainMenuPanel>("MainMenu");
		menu.soundOn = Child(menu, "soundOn");
		menu.soundOff = Child(menu, "soundOff");
		RateScript rate = Panel<RateScript>("RateUs");
		rate.emptyStar = new Texture { name = "empty" };
		rate.fullStar = new Texture { name = "full" };
		rate.starsRoot = rate.gameObject;
		for(int i=1; i<=5; i++){
			GameObject star = Child(rate, i.ToString());
			star.AddComponent<UITexture>().mainTexture = rate.emptyStar;
			star.SetActive(true);
		}
		FinalPhotoPanel photo = Panel<FinalPhotoPanel>("FinalPhoto");
		photo.characters = new[]{ Child(photo, "character0"), Child(photo, "character1") };
		photo.eyes = new[]{ Child(photo, "eyes0"), Child(photo, "eyes1") };
		photo.eyeBlinks = Child(photo, "eyeBlinks");
		SoundManager sound = Singleton<SoundManager>.Instance;
		sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
		sound.buttonClickSound = new AudioClip { name = "click" };
		sound.finalSound = new AudioClip { name = "final" };
		// Order must follow GameState, since PushPanel indexes this array by the state's number.
		GameNavigationController.Instance.panels = new[]{ menu, Panel<BasePanel>("SelectionScene"), rate, photo };
		// Instance is static, so this drops states left by an earlier Main call.
		GameNavigationController.Instance.states.Clear();
		GameNavigationController.Instance.PushPanel(State.MainMenu);
	}

	static T Panel<T>(string name) where T : BasePanel, new() {
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Child(Component parent, string name){
		GameObject child = new GameObject(name);
		parent.gameObject.transform.Add(child.transform);
		return child;
	}

	static BasePanel Top(){
		// First active panel in array order; throws when none is active.
		return GameNavigationController.Instance.panels.First(panel => panel.gameObject.activeSelf);
	}

	static GameObject[] Showing(Component panel){
		return panel.gameObject.transform.Select(child => child.gameObject).Where(shown => shown.activeSelf).ToArray();
	}

	static void Show(string step){
		Console.WriteLine(step + " -> " + Top().gameObject.name + ":" + string.Concat(Showing(Top()).Select(shown => " " + (shown.GetComponent<UITexture>()?.mainTexture.name ?? shown.name))));
	}
}
