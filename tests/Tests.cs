/*
 * Runs Example.Main on step lists, captures the console text and compares it with expected
 * transcripts of menus, rating stars, the photo panel and sounds. Each Run rebuilds the panels,
 * but static values such as AudioListener.volume and the stub's clock carry into later runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the game keeps static state.
public class Tests {

	// What the start prints for these steps.
	static string Run(params string[] steps){
		StringWriter output = new();
		// Later writes, including the stub's play and open lines, land here.
		Console.SetOut(output);
		Example.Main(steps);
		return output.ToString();
	}

	[Fact]
	public void SoundButtonMutesSilentlyAndUnmutesWithAClick(){
		Assert.Equal("start -> MainMenu: soundOn\nOnSoundButtonClickecd -> MainMenu: soundOff\nplay click\nOnSoundButtonClickecd -> MainMenu: soundOn\n", Run("OnSoundButtonClickecd", "OnSoundButtonClickecd"));
		// Per the expected text below, a run started at volume 0 opens the menu on soundOff.
		AudioListener.volume = 0;
		Assert.Equal("start -> MainMenu: soundOff\nplay click\nOnSoundButtonClickecd -> MainMenu: soundOn\n", Run("OnSoundButtonClickecd"));
	}

	[Fact]
	public void MainMenuOpensSelectionAndRateUs(){
		Assert.EndsWith("MainMenu: soundOn\nplay click\nOnPlayButtonClicked -> SelectionScene:\n", Run("OnPrivacyPolicyButtonClicked", "OnPlayButtonClicked"));
		Assert.EndsWith("-> RateUs: empty empty empty empty empty\n", Run("OnFeedBackClicked"));
	}

	[Fact]
	public void RateUsFillsStarsThenLeaves(){
		string said = Run("OnFeedBackClicked", "btnStarClicked:4", "btnStarClicked:2", "btnNotNow", "OnFeedBackClicked", "btnRate");
		Assert.Contains(":4 -> RateUs: full full full full empty\nbtnStarClicked:2 -> RateUs: full full empty empty empty\nbtnNotNow -> MainMenu", said);
		// Matches takes a regex, hence the escaped ? before id.
		Assert.Matches("\nopen https://play.google.com/store/apps/details\\?id=.+\nbtnRate -> MainMenu", said);
	}

	[Fact]
	public void FinalPhotoShowsTheChosenCharacterBlinking(){
		// Per the expected text, eyeBlinks is visible 0.5s in, hidden 0.2s later and visible again
		// within the next 3s of the stub clock.
		Assert.EndsWith("wait:0.5 -> FinalPhoto: character0 eyes0 eyeBlinks\nwait:0.2 -> FinalPhoto: character0 eyes0\nwait:3 -> FinalPhoto: character0 eyes0 eyeBlinks\n", Run("photo:0", "wait:0.5", "wait:0.2", "wait:3"));
		Assert.EndsWith("photo:1 -> FinalPhoto: character1 eyes1\n", Run("photo:1"));
	}

	[Fact]
	public void FinalPhotoButtonsGoBackAndPlay(){
		Assert.EndsWith("OnNextCharacterButtonClicked -> SelectionScene:\nphoto:0 -> FinalPhoto: character0 eyes0\nplay final\nOnFinalSound -> FinalPhoto: character0 eyes0\nplay click\nOnShareButtonClicked -> FinalPhoto: character0 eyes0\nplay click\nOnHomeButtonClicked -> MainMenu: soundOn\n",
			Run("OnPlayButtonClicked", "photo:0", "OnNextCharacterButtonClicked", "photo:0", "OnFinalSound", "OnShareButtonClicked", "OnHomeButtonClicked"));
	}

	[Fact]
	public void MoreGamesOpensTheMakersPage(){
		// Indexes 2 and 6 are where the open lines fall, one per OnMoreGamesButtonClicked step;
		// their equality shows the menu and the photo panel open the same page.
		string[] said = Run("OnMoreGamesButtonClicked", "photo:0", "OnMoreGamesButtonClicked").Split('\n');
		Assert.StartsWith("open https://play.google.com/store/apps/developer?id=", said[2]);
		Assert.Equal(said[2], said[6]);
	}
}
