/*
 * Drives the shared Controller by feeding key messages straight to the hook's ProcessKeyMessage
 * and by calling the in-memory iTunes player. It then checks the player's state and the commands
 * raised to the interface. Each instance resets the key maps, starts First, and records commands
 * until Dispose unsubscribes. The hook's modifier state outlives a test, so every test releases
 * each key it presses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iTunesLib;
using Xunit;

// Controller, KeyMapManager and Settings are single instances that every test shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iControl.Tests
{
	public class ControllerTests : IDisposable
	{
		/// <summary>
		/// ProcessKeyMessage counts any message other than a key-down as a release.
		/// </summary>
		const int WM_KEYDOWN = 0x0100;
		const int WM_KEYUP = 0x0101;

		/// <summary>
		/// These tracks are added once, since the player's playlist lives as long as
		/// Controller.DefaultInstance; the playlist reads One, Two, One.
		/// </summary>
		static readonly IITTrack First;
		static readonly IITTrack Second;
		static readonly IITTrack Last;

		readonly Controller m_Controller = Controller.DefaultInstance;
		readonly iTunesAppClass m_iTunes = Controller.DefaultInstance.ITunes;
		readonly List<NewCommandReceivedEventArgs> m_Received = new List<NewCommandReceivedEventArgs>();

		static ControllerTests()
		{
			First = Controller.DefaultInstance.ITunes.AddTrack("One", "Artist", "Album");
			Second = Controller.DefaultInstance.ITunes.AddTrack("Two", "Artist", "Album");
			// The same track again: Play(item) must pick the first of the two.
			Last = Controller.DefaultInstance.ITunes.AddTrack("One", "Artist", "Album");
		}

		public ControllerTests()
		{
			// KeyMapManagerTests edit and reload the maps, so this restores the default bindings
			// that the chords expect.
			KeyMapManager.DefaultInstance.SaveDefaultKeyMaps();
			// Runs before subscribing, so its play event stays out of m_Received.
			First.Play();
			m_Controller.NewCommandReceived += Received;
		}

		public void Dispose()
		{
			m_Controller.NewCommandReceived -= Received;
		}

		void Received(object sender, NewCommandReceivedEventArgs e)
		{
			m_Received.Add(e);
		}

		/// <summary>
		/// Presses the keys in order, then releases them in reverse, as a hand plays a chord.
		/// </summary>
		void Chord(params Keys[] keys)
		{
			// Modifiers go first so the last key carries them all: Control, Alt, Home gives
			// Home|Control|Alt. Releasing in reverse returns the modifier state to None.
			Send(WM_KEYDOWN, keys);
			Send(WM_KEYUP, keys.Reverse().ToArray());
		}

		void Send(int message, params Keys[] keys)
		{
			foreach (Keys key in keys)
				m_Controller.KeyboardHook.ProcessKeyMessage(message, key);
		}

		object[] TagsOf(InterfaceCommand command)
		{
			return m_Received.Where(e => e.Command == command).Select(e => e.Tag).ToArray();
		}

		[Fact]
		public void PlayPauseChordTogglesThePlayerAndReportsThePause()
		{
			Chord(Keys.LControlKey, Keys.LMenu, Keys.Home);
			Assert.Equal(ITPlayerState.ITPlayerStateStopped, m_iTunes.PlayerState);
			Assert.Equal(new object[] { "PAUSED" }, TagsOf(InterfaceCommand.PlaybackChanged));

			// Right-side keys give the same modifiers, and resuming raises no PlaybackChanged.
			Chord(Keys.RControlKey, Keys.RMenu, Keys.Home);
			Assert.True(m_Controller.IsPlaying);
			Assert.Single(TagsOf(InterfaceCommand.PlaybackChanged));

			Chord(Keys.LControlKey, Keys.LMenu, Keys.End);
			Assert.Equal(ITPlayerState.ITPlayerStateStopped, m_iTunes.PlayerState);
			Assert.Equal(new object[] { "PAUSED", "STOPPED" }, TagsOf(InterfaceCommand.PlaybackChanged));
		}

		[Fact]
		public void NextAndPreviousChordsMoveTheCurrentTrack()
		{
			Chord(Keys.LControlKey, Keys.LMenu, Keys.Next);
			Assert.Same(Second, m_Controller.CurrentTrack);

			// From Second, only a move of -1 reaches First; a track restart, Move(0) in the
			// player, would keep Second current.
			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.Prior);
			Assert.Same(First, m_Controller.CurrentTrack);
		}

		[Fact]
		public void ShuffleAndRepeatChordsToggle()
		{
			bool shuffle = m_iTunes.CurrentPlaylist.Shuffle;
			// Set to Off so that the two F9 chords trace Off, All, Off.
			m_iTunes.CurrentPlaylist.SongRepeat = ITPlaylistRepeatMode.ITPlaylistRepeatModeOff;

			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.F10);
			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.F9);
			Assert.Equal(!shuffle, m_iTunes.CurrentPlaylist.Shuffle);
			Assert.Equal(ITPlaylistRepeatMode.ITPlaylistRepeatModeAll, m_iTunes.CurrentPlaylist.SongRepeat);

			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.F9);
			Assert.Equal(ITPlaylistRepeatMode.ITPlaylistRepeatModeOff, m_iTunes.CurrentPlaylist.SongRepeat);
		}

		[Fact]
		public void VolumeChordsActOnEveryKeyDown()
		{
			m_iTunes.SoundVolume = 50;
			m_iTunes.Mute = false;
			Send(WM_KEYDOWN, Keys.LShiftKey, Keys.LControlKey, Keys.LMenu);

			// Auto-repeat sends key-downs while the key is held.
			Send(WM_KEYDOWN, Keys.Up, Keys.Up);
			Send(WM_KEYUP, Keys.Up);
			// Two key-downs take 50 to 70, 10 each, and the key-up adds nothing.
			Assert.Equal(70, m_iTunes.SoundVolume);

			Send(WM_KEYDOWN, Keys.Down);
			Assert.Equal(60, m_iTunes.SoundVolume);

			Send(WM_KEYDOWN, Keys.Add);
			Assert.True(m_iTunes.Mute);

			// Volume and mute raise no interface commands.
			Send(WM_KEYUP, Keys.Add, Keys.LMenu, Keys.LControlKey, Keys.LShiftKey);
			Assert.Empty(m_Received);
		}

		[Fact]
		public void RatingChordSetsTheRatingAndReportsTheStars()
		{
			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.D3);

			// Three stars become 60 on the player's scale of 20 a star, while the reported tag
			// stays in stars.
			Assert.Equal(60, First.Rating);
			Assert.Equal(new object[] { 3 }, TagsOf(InterfaceCommand.RatingChanged));
		}

		[Fact]
		public void WindowAndQuitChordsRaiseTheirCommands()
		{
			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.F12);
			Chord(Keys.LControlKey, Keys.LMenu, Keys.OemSemicolon);
			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.F1);
			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.I);
			Chord(Keys.LShiftKey, Keys.LControlKey, Keys.LMenu, Keys.F4);

			Assert.Equal(
				new[] { InterfaceCommand.ShowSettingsWindow, InterfaceCommand.ShowQuickSelectWindow, InterfaceCommand.ShowAboutWindow, InterfaceCommand.ToggleTrackInfoVisibility, InterfaceCommand.Quit },
				m_Received.Select(e => e.Command).ToArray());
			Assert.Same(First, m_Received[3].Tag);
			// A non-null tag makes MainWindow ask before quitting, unlike the null tag that
			// iTunes' own quit sends.
			Assert.Equal(false, m_Received[4].Tag);
		}

		[Fact]
		public void ITunesEventsReachTheInterface()
		{
			Second.Play();
			Second.Rating = 40;
			m_iTunes.PromptUserToQuit();

			// The play event and the rating edit of the playing track each arrive as
			// NewTrackStarted.
			Assert.Equal(new object[] { Second, Second }, TagsOf(InterfaceCommand.NewTrackStarted));
			Assert.Equal(new object[] { null }, TagsOf(InterfaceCommand.Quit));
		}

		[Fact]
		public void ChordFiresOnceUntilModifiersArePressedAgain()
		{
			// The modifiers are held while End goes down twice; only the first End should act,
			// unlike the volume keys.
			Send(WM_KEYDOWN, Keys.LControlKey, Keys.LMenu);
			Send(WM_KEYDOWN, Keys.End);
			Send(WM_KEYUP, Keys.End);
			Send(WM_KEYDOWN, Keys.End);
			Send(WM_KEYUP, Keys.End, Keys.LMenu, Keys.LControlKey);

			Assert.Single(TagsOf(InterfaceCommand.PlaybackChanged));
		}

		[Fact]
		public void GetCurrentPlaylistGivesRatingsInStars()
		{
			// 80 / 20 gives the expected 4 stars.
			Second.Rating = 80;

			PlaylistItem item = m_Controller.GetCurrentPlaylist().ElementAt(1);

			Assert.Equal(new object[] { "Two", "Artist", "Album", 4 }, new object[] { item.TrackName, item.ArtistName, item.AlbumName, item.Rating });
		}

		[Fact]
		public void PlayStartsTheFirstMatchingTrack()
		{
			Last.Play();

			m_Controller.Play(new PlaylistItem { TrackName = "One", ArtistName = "Artist", AlbumName = "Album" });

			Assert.Same(First, m_Controller.CurrentTrack);
			// The last item, from Last, has First's names, so it counts as now playing.
			Assert.True(m_Controller.IsNowPlaying(m_Controller.GetCurrentPlaylist().Last()));
			Assert.False(m_Controller.IsNowPlaying(m_Controller.GetCurrentPlaylist().ElementAt(1)));
		}

		[Fact]
		public void IsPlaylistChangedComparesCountFirstAndLast()
		{
			List<PlaylistItem> list = m_Controller.GetCurrentPlaylist().ToList();
			Assert.False(m_Controller.IsPlaylistChanged(list));

			Assert.True(m_Controller.IsPlaylistChanged(new List<PlaylistItem>()));
			Assert.True(m_Controller.IsPlaylistChanged(list.Take(2).ToList()));
			// The middle entry matches, so only the first entry here, and the last one below,
			// differ from the playlist.
			Assert.True(m_Controller.IsPlaylistChanged(new[] { list[1], list[1], list[2] }));
			Assert.True(m_Controller.IsPlaylistChanged(new[] { list[0], list[1], list[1] }));
		}

		[Fact]
		public void UpdateCurrentTrackRatingAndCloseITunesReachITunes()
		{
			m_Controller.UpdateCurrentTrackRating(2);
			m_Controller.CloseITunes();

			Assert.Equal(40, First.Rating);
			Assert.True(m_iTunes.HasQuit);
			Assert.Equal(ITPlayerState.ITPlayerStateStopped, m_iTunes.PlayerState);
		}
	}
}
