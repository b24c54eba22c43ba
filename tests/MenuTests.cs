/*
 * Checks the splash and main menu scenes and the settings and record that the game saves, reading
 * each result from the screen text that Start and Run return. Saved values are checked by calling
 * Start again, which reloads them from the test's own data folder.
 */
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashShowsTheMainMenuAfterEightSeconds()
	{
		Start("Splash");
		// The splash switches to the main menu between 7.9 and 8.0 s.
		Assert.Contains("Scene: Splash", Run("wait 7.9"));
		Assert.Contains("Scene: Main_Menu\nButtons: Play | Buy Ad Free Version | Quit", Run("wait 0.1"));
	}

	[Fact]
	public void MainMenuButtonsActWithTheButtonSound()
	{
		Start("Main_Menu");
		var screen = Run("wait 0.1", "click Resume");
		// Clicking a button the scene does not have only reports it and plays no sound.
		Assert.Contains("There is no button \"Resume\".\nScene: Main_Menu", screen);
		Assert.Contains("Sounds: \n", screen);
		Assert.Contains("Sounds: Button_Sound\nOpened https://play.google.com/store/apps/", Run("click Buy Ad Free Version"));
		Assert.Contains("Sounds: Button_Sound\nQuit", Run("click Quit"));
		Assert.Contains("Scene: Game", Run("click Play"));
	}

	[Fact]
	public void SettingsWrapAndAreLoadedAtTheNextStart()
	{
		Start("Game");
		// Each settings click steps its value: auto pause toggles, and the hand setting cycles
		// from Right Handed to Centered to Left Handed and back to Right Handed.
		Assert.Contains("Buttons: Auto Pause: On | Right Handed | Resume | Save and Quit", Run("key Escape"));
		Assert.Contains("Auto Pause: Off", Run("click Auto Pause: On"));
		Assert.Contains("Auto Pause: On", Run("click Auto Pause: Off"));
		Assert.Contains("Centered", Run("click Right Handed"));
		Assert.Contains("Left Handed", Run("click Centered"));
		Assert.Contains("Right Handed", Run("click Left Handed"));
		Run("click Auto Pause: On", "click Right Handed");
		Start("Game");
		Assert.Contains("Buttons: Auto Pause: Off | Centered | Resume", Run("key Escape"));
	}

	[Fact]
	public void RecordIsKeptOnlyWhenBeatenAndLoadedAtTheNextStart()
	{
		Assert.Contains("Record: 00:00:00", Start("Game"));
		// The saved record changes only when beaten: 12.5 s is kept over a later 5 s, then
		// replaced by 20 s.
		foreach (var (time, record) in new[] { (12.5f, "Record: 00:12:50"), (5f, "Record: 00:12:50"), (20f, "Record: 00:20:00") })
		{
			Run("key Escape");
			Player_Statistics.Player_Time = time;
			Assert.Contains("Scene: Main_Menu", Run("click Save and Quit", "click Yes"));
			Assert.Contains(record, Start("Game"));
		}
	}
}
