/*
 * Connects global keyboard hooks to the iTunes COM automation object. A single lazily created
 * instance subscribes to iTunes player events and to the hook's key-down and key-up events. It
 * looks up each key combination through KeyMapManager, then either drives iTunes directly or
 * raises NewCommandReceived so the interface can react. Volume commands run on key down, and all
 * other commands run on key up, but only after an earlier key down has stored modifiers in
 * _PressedModifiers. Playlist helpers turn iTunes tracks into PlaylistItem values and match them
 * back by name, artist and album.
 */
using System;
using System.Collections.Generic;
using iControl.ActivityHooks;
using System.Windows.Forms;
using iTunesLib;

namespace iControl
{
	public sealed class Controller
	{
		//------------------------------------------------
		// MEMBERS
		//------------------------------------------------
		Keys _PressedModifiers = Keys.None;
		/// <summary>
		/// Created once under m_SyncRoot; volatile so a thread on the unlocked fast path sees the
		/// fully assigned reference.
		/// </summary>
		private static volatile Controller m_DefaultInstance;
		private static object m_SyncRoot = new Object();

		iTunesLib.iTunesAppClass m_iTunes;
		UserActivityHook m_KeyboardHook;

		//------------------------------------------------
		// CONSTRUCTORS
		//------------------------------------------------
		private Controller()
		{
			// Creating the COM object connects to iTunes, and the three handlers forward its play,
			// track-change and quit-prompt events as NewCommandReceived.
			m_iTunes = new iTunesAppClass();
			m_iTunes.OnPlayerPlayEvent += iTunes_OnPlayerPlayEvent;
			m_iTunes.OnPlayerPlayingTrackChangedEvent += iTunes_OnPlayerPlayingTrackChangedEvent;
			m_iTunes.OnAboutToPromptUserToQuitEvent += iTunes_OnAboutToPromptUserToQuitEvent;

			m_KeyboardHook = new UserActivityHook();
			m_KeyboardHook.KeyDown += keyboardHook_KeyDown;
			m_KeyboardHook.KeyUp += keyboardHook_KeyUp;
		}

		//------------------------------------------------
		// Events
		//------------------------------------------------
		public event EventHandler<NewCommandReceivedEventArgs> NewCommandReceived;
		/// <summary>
		/// Raises synchronously on whichever thread fired the triggering hook or iTunes event; with
		/// no subscribers the command is dropped.
		/// </summary>
		private void OnNewCommandReceived(NewCommandReceivedEventArgs e)
		{
			if (NewCommandReceived != null)
				NewCommandReceived(this, e);
		}

		//------------------------------------------------
		// PROPERTIES
		//------------------------------------------------
		public static Controller DefaultInstance
		{
			get
			{
				// Double-checked locking: the outer test skips the lock once the instance exists,
				// and the inner test stops two threads that both saw null from each building a
				// controller and a hook.
				if (m_DefaultInstance == null)
				{
					lock (m_SyncRoot)
					{
						if (m_DefaultInstance == null)
							m_DefaultInstance = new Controller();
					}
				}

				return m_DefaultInstance;
			}
		}

		public iTunesLib.iTunesAppClass ITunes
		{
			get { return m_iTunes; }
		}

		public iTunesLib.IITTrack CurrentTrack
		{
			get { return m_iTunes.CurrentTrack; }
		}

		public bool IsPlaying
		{
			get { return m_iTunes.PlayerState == ITPlayerState.ITPlayerStatePlaying; }
		}

		public UserActivityHook KeyboardHook
		{
			get { return m_KeyboardHook; }
		}

		public int CurrentPlaylistId
		{
			get { return m_iTunes.CurrentPlaylist.playlistID; }
		}

		public int CurrentPlaylistTrackCount
		{
			get { return m_iTunes.CurrentPlaylist.Tracks.Count; }
		}

		//------------------------------------------------
		// METHODS
		//------------------------------------------------
		public void UpdateCurrentTrackRating(int rating)
		{
			// Converts stars to the iTunes 0 to 100 scale, so 3 becomes 60; GetCurrentPlaylist
			// reverses this.
			m_iTunes.CurrentTrack.Rating = rating*20;
		}

		/// <summary>
		/// Lazily yields one item per track in the current playlist; ratings use integer division
		/// by 20, so a stored 50 reads back as 2 stars.
		/// </summary>
		public IEnumerable<PlaylistItem> GetCurrentPlaylist()
		{
			foreach (IITTrack t in m_iTunes.CurrentPlaylist.Tracks)
			{
				yield return new PlaylistItem()
				             	{
				             		AlbumName = t.Album,
				             		ArtistName = t.Artist,
				             		Rating = t.Rating/20,
				             		TrackName = t.Name
				             	};
			}
		}

		/// <summary>
		/// Plays the first track whose name, artist and album all equal the item's; with duplicates
		/// only the first plays, and with no match nothing happens.
		/// </summary>
		public void Play(PlaylistItem track)
		{
			foreach (IITTrack t in m_iTunes.CurrentPlaylist.Tracks)
			{
				if (track.TrackName == t.Name
				    && track.ArtistName == t.Artist
				    && track.AlbumName == t.Album)
				{
					t.Play();
					break;
				}
			}
		}

		/// <summary>
		/// Compares only the count and the first and last track names; tracks between them are not
		/// checked, and an empty list always counts as changed. The iTunes collection is indexed
		/// from 1 here, so playlist[0] pairs with Tracks[1] and, for a count of 10, playlist[9]
		/// pairs with Tracks[10].
		/// </summary>
		public bool IsPlaylistChanged(IList<PlaylistItem> playlist)
		{
			//Count
			if (playlist.Count == 0 || playlist.Count != CurrentPlaylistTrackCount)
				return true;

			//First element
			if (playlist[0].TrackName != m_iTunes.CurrentPlaylist.Tracks[1].Name)
				return true;

			//Last element
			if (playlist[playlist.Count - 1].TrackName != m_iTunes.CurrentPlaylist.Tracks[playlist.Count].Name)
				return true;

			return false;
		}

		public void CloseITunes()
		{
			m_iTunes.Quit();
		}

		/// <summary>
		/// Checks the same three fields that Play matches on against the iTunes current track.
		/// </summary>
		public bool IsNowPlaying(PlaylistItem item)
		{
			return m_iTunes.CurrentTrack.Album == item.AlbumName && m_iTunes.CurrentTrack.Artist == item.ArtistName && m_iTunes.CurrentTrack.Name == item.TrackName;
		}

		private void keyboardHook_KeyUp(object sender, KeyEventArgs e)
		{
			// Runs only when a prior key down stored modifiers, as set in keyboardHook_KeyDown.
			if (_PressedModifiers != Keys.None)
			{
				//Find the proper command, based on current settings
				ControlCommand command = KeyMapManager.DefaultInstance.GetCommand(e.KeyCode, e.Modifiers);

				if (command != ControlCommand.None)
				{
					switch (command)
					{
						case ControlCommand.Play:
							m_iTunes.Play();
							break;
						case ControlCommand.PlayPause:
							// PlayPause toggles, so PAUSED is reported only when iTunes is not
							// playing afterwards; resuming raises nothing here and is left to the
							// iTunes play event.
							m_iTunes.PlayPause();

							if (!IsPlaying)
								OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.PlaybackChanged, "PAUSED"));
							break;
						case ControlCommand.Stop:
							m_iTunes.Stop();
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.PlaybackChanged, "STOPPED"));
							break;
						case ControlCommand.NextTrack:
							m_iTunes.NextTrack();
							break;
						case ControlCommand.BackTrack:
							m_iTunes.BackTrack();
							break;
						case ControlCommand.PreviousTrack:
							m_iTunes.PreviousTrack();
							break;
						case ControlCommand.ShowHideCurrentTrackInfo:
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.ToggleTrackInfoVisibility, m_iTunes.CurrentTrack));
							break;
						case ControlCommand.ToggleShuffle:
							m_iTunes.CurrentPlaylist.Shuffle = !m_iTunes.CurrentPlaylist.Shuffle;
							break;
						case ControlCommand.ToggleAllSongsRepeat:
							// Off becomes All; any other mode, such as One, becomes Off.
							m_iTunes.CurrentPlaylist.SongRepeat = m_iTunes.CurrentPlaylist.SongRepeat == ITPlaylistRepeatMode.ITPlaylistRepeatModeOff ? ITPlaylistRepeatMode.ITPlaylistRepeatModeAll : ITPlaylistRepeatMode.ITPlaylistRepeatModeOff;
							break;
						case ControlCommand.FastForward:
							m_iTunes.FastForward();
							break;
						case ControlCommand.Rewind:
							m_iTunes.Rewind();
							break;
						case ControlCommand.Rate0:
							// Each RateN stores N times 20 and reports N stars; for example, Rate4
							// stores 80 and reports 4.
							this.m_iTunes.CurrentTrack.Rating = 0;
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.RatingChanged, 0));
							break;
						case ControlCommand.Rate1:
							this.m_iTunes.CurrentTrack.Rating = 20;
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.RatingChanged, 1));
							break;
						case ControlCommand.Rate2:
							this.m_iTunes.CurrentTrack.Rating = 40;
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.RatingChanged, 2));
							break;
						case ControlCommand.Rate3:
							this.m_iTunes.CurrentTrack.Rating = 60;
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.RatingChanged, 3));
							break;
						case ControlCommand.Rate4:
							this.m_iTunes.CurrentTrack.Rating = 80;
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.RatingChanged, 4));
							break;
						case ControlCommand.Rate5:
							this.m_iTunes.CurrentTrack.Rating = 100;
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.RatingChanged, 5));
							break;
						case ControlCommand.OpenSettingsWindow:
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.ShowSettingsWindow));
							break;
						case ControlCommand.OpenQuickSelectWindow:
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.ShowQuickSelectWindow));
							break;
						case ControlCommand.OpenAboutWindow:
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.ShowAboutWindow));
							break;
						case ControlCommand.Quit:
							// A Tag of false marks a quit chosen by hotkey, while the iTunes
							// quit-prompt handler raises Quit with a null Tag.
							OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.Quit, false));
							break;
					}
				}

				// Disarms the key-up path, so the next command needs a fresh key down that stores
				// modifiers.
				_PressedModifiers = Keys.None;
			}
		}

		/// <summary>
		/// Volume commands act on key down. A key down that maps to no command records its
		/// modifiers to arm keyboardHook_KeyUp, while a mapped key down that is not a volume
		/// command records nothing and leaves the armed state unchanged.
		/// </summary>
		private void keyboardHook_KeyDown(object sender, KeyEventArgs e)
		{
			//Find the proper command, based on current settings
			ControlCommand command = KeyMapManager.DefaultInstance.GetCommand(e.KeyCode, e.Modifiers);

			if (command != ControlCommand.None)
			{
				switch (command)
				{
					case ControlCommand.IncreaseVolume:
						// iTunes volume moves in steps of 10.
						m_iTunes.SoundVolume += 10;
						break;
					case ControlCommand.DecreaseVolume:
						m_iTunes.SoundVolume -= 10;
						break;
					case ControlCommand.ToggleMute:
						m_iTunes.Mute = !m_iTunes.Mute;
						break;
					case ControlCommand.IncreaseMasterVolume:
						// Master volume is changed by sending the system volume keys through
						// Shared.PressKey, not through iTunes.
						Shared.PressKey(Keys.VolumeUp);
						break;
					case ControlCommand.DecreaseMasterVolume:
						Shared.PressKey(Keys.VolumeDown);
						break;
					case ControlCommand.ToggleMuteMasterVolume:
						Shared.PressKey(Keys.VolumeMute);
						break;
				}
			}
			else
				_PressedModifiers = e.Modifiers;
		}

		private void iTunes_OnAboutToPromptUserToQuitEvent()
		{
			OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.Quit));
		}

		/// <summary>
		/// Play events and track-change events both raise NewTrackStarted, with the iTunes track
		/// object as Tag.
		/// </summary>
		void iTunes_OnPlayerPlayEvent(object iTrack)
		{
			OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.NewTrackStarted, iTrack));
		}

		void iTunes_OnPlayerPlayingTrackChangedEvent(object iTrack)
		{
			OnNewCommandReceived(new NewCommandReceivedEventArgs(InterfaceCommand.NewTrackStarted, iTrack));
		}
	}
}
