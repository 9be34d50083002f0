using System;
using System.IO;
using Xunit;

// One class: the game keeps static state.
public class Tests {

	// What the start prints for these steps.
	static string Run(params string[] steps){
		StringWriter output = new();
		Console.SetOut(output);
		Example.Main(steps);
		return output.ToString();
	}

	[Fact]
	public void SoundButtonMutesSilentlyAndUnmutesWithAClick(){
		Assert.Equal("start -> MainMenu: soundOn\nOnSoundButtonClickecd -> MainMenu: soundOff\nplay click\nOnSoundButtonClickecd -> MainMenu: soundOn\n", Run("OnSoundButtonClickecd", "OnSoundButtonClickecd"));
	}
}
