/*
 * Lists every action a hotkey can be bound to; Controller runs them on key events, and
 * KeyMapValueConverter turns each into display text.
 */
namespace iControl
{
	public enum ControlCommand
	{
		None,
		Play,
		PlayPause,
		Stop,
		NextTrack,
		BackTrack,
		PreviousTrack,
		ShowHideCurrentTrackInfo,
		ToggleShuffle,
		ToggleAllSongsRepeat,
		FastForward,
		Rewind,
		Rate0,
		Rate1,
		Rate2,
		Rate3,
		Rate4,
		Rate5,
		IncreaseVolume,
		DecreaseVolume,
		ToggleMute,
		IncreaseMasterVolume,
		DecreaseMasterVolume,
		ToggleMuteMasterVolume,
		OpenSettingsWindow,
		OpenQuickSelectWindow,
		OpenAboutWindow,
		Quit
	}
}
