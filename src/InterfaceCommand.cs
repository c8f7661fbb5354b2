/*
 * Notifications that Controller raises through NewCommandReceived for the interface to handle.
 */
namespace iControl
{
	public enum InterfaceCommand
	{
		NewTrackStarted,
		PlaybackChanged,
		RatingChanged,
		ShowSettingsWindow,
		ShowQuickSelectWindow,
		ToggleTrackInfoVisibility,
		ShowAboutWindow,
		Quit
	}
}
