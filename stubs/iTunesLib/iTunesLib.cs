// Stand-in for iTunes' COM type library (iTunesLib), which only a Windows machine with iTunes
// installed has. It holds a small player in memory, with only the types and members that iControl
// calls, so that every call has an effect that a test can read. On Windows the real iTunes type
// library takes its place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace iTunesLib
{
	public enum ITPlayerState
	{
		ITPlayerStateStopped,
		ITPlayerStatePlaying,
		ITPlayerStateFastForward,
		ITPlayerStateRewind
	}

	public enum ITPlaylistRepeatMode
	{
		ITPlaylistRepeatModeOff,
		ITPlaylistRepeatModeAll
	}

	public class iTunesAppClass
	{
		int m_SoundVolume = 50;

		public event Action<object> OnPlayerPlayEvent;
		public event Action<object> OnPlayerPlayingTrackChangedEvent;
		public event Action OnAboutToPromptUserToQuitEvent;

		public IITTrack CurrentTrack { get; private set; }
		public IITPlaylist CurrentPlaylist { get; } = new IITPlaylist();
		public ITPlayerState PlayerState { get; private set; }
		public bool Mute { get; set; }

		/// <summary>
		/// Stand-in only: true once Quit has closed the player.
		/// </summary>
		public bool HasQuit { get; private set; }

		/// <summary>
		/// Kept within 0 to 100, as the player's own volume slider is.
		/// </summary>
		public int SoundVolume
		{
			get { return m_SoundVolume; }
			set { m_SoundVolume = Math.Max(0, Math.Min(100, value)); }
		}

		/// <summary>
		/// Plays the current track, or the first one of the playlist when there is none yet.
		/// </summary>
		public void Play()
		{
			if (PlayerState != ITPlayerState.ITPlayerStatePlaying)
				Start(CurrentTrack ?? (CurrentPlaylist.Tracks.Count > 0 ? CurrentPlaylist.Tracks[1] : null));
		}

		public void PlayPause()
		{
			if (PlayerState == ITPlayerState.ITPlayerStatePlaying)
				PlayerState = ITPlayerState.ITPlayerStateStopped;
			else
				Play();
		}

		public void Stop()
		{
			PlayerState = ITPlayerState.ITPlayerStateStopped;
		}

		public void NextTrack()
		{
			Move(1);
		}

		public void PreviousTrack()
		{
			Move(-1);
		}

		/// <summary>
		/// Goes back to the start of the current track.
		/// </summary>
		public void BackTrack()
		{
			Move(0);
		}

		public void FastForward()
		{
			PlayerState = ITPlayerState.ITPlayerStateFastForward;
		}

		public void Rewind()
		{
			PlayerState = ITPlayerState.ITPlayerStateRewind;
		}

		public void Quit()
		{
			Stop();
			HasQuit = true;
		}

		/// <summary>
		/// Stand-in only: adds a track to the end of the current playlist, with the picture in
		/// artworkFile as its artwork when one is given.
		/// </summary>
		public IITTrack AddTrack(string name, string artist, string album, string artworkFile = null)
		{
			IITTrack track = new IITTrack(this) { Name = name, Artist = artist, Album = album };
			if (artworkFile != null)
				track.Artwork.m_Artwork.Add(new IITArtwork(artworkFile));
			CurrentPlaylist.Tracks.m_Tracks.Add(track);
			return track;
		}

		/// <summary>
		/// Stand-in only: the user quits iTunes, which tells its clients before it closes.
		/// </summary>
		public void PromptUserToQuit()
		{
			if (OnAboutToPromptUserToQuitEvent != null)
				OnAboutToPromptUserToQuitEvent();
			Quit();
		}

		/// <summary>
		/// Moves by offset from the current track within the playlist. A playing player goes on
		/// playing from the start of the track it moved to.
		/// </summary>
		void Move(int offset)
		{
			int index = CurrentPlaylist.Tracks.m_Tracks.IndexOf(CurrentTrack) + offset;
			if (index < 0 || index >= CurrentPlaylist.Tracks.Count)
				return;

			IITTrack track = CurrentPlaylist.Tracks.m_Tracks[index];
			if (PlayerState == ITPlayerState.ITPlayerStatePlaying)
				Start(track);
			else
				CurrentTrack = track;
		}

		internal void Start(IITTrack track)
		{
			if (track == null)
				return;

			CurrentTrack = track;
			PlayerState = ITPlayerState.ITPlayerStatePlaying;
			if (OnPlayerPlayEvent != null)
				OnPlayerPlayEvent(track);
		}

		internal void OnTrackEdited(IITTrack track)
		{
			if (track == CurrentTrack && PlayerState == ITPlayerState.ITPlayerStatePlaying && OnPlayerPlayingTrackChangedEvent != null)
				OnPlayerPlayingTrackChangedEvent(track);
		}
	}

	public class IITTrack
	{
		readonly iTunesAppClass m_Player;
		int m_Rating;

		internal IITTrack(iTunesAppClass player)
		{
			m_Player = player;
		}

		public string Name { get; set; }
		public string Artist { get; set; }
		public string Album { get; set; }
		public IITArtworkCollection Artwork { get; } = new IITArtworkCollection();

		/// <summary>
		/// 0 to 100, 20 a star. Editing the playing track tells the player's clients.
		/// </summary>
		public int Rating
		{
			get { return m_Rating; }
			set
			{
				m_Rating = value;
				m_Player.OnTrackEdited(this);
			}
		}

		public void Play()
		{
			m_Player.Start(this);
		}
	}

	public class IITPlaylist
	{
		public int playlistID { get; } = 1;
		public IITTrackCollection Tracks { get; } = new IITTrackCollection();
		public bool Shuffle { get; set; }
		public ITPlaylistRepeatMode SongRepeat { get; set; }
	}

	public class IITTrackCollection : IEnumerable
	{
		internal readonly List<IITTrack> m_Tracks = new List<IITTrack>();

		public int Count
		{
			get { return m_Tracks.Count; }
		}

		/// <summary>
		/// 1-based, as iTunes' collections are.
		/// </summary>
		public IITTrack this[int index]
		{
			get { return m_Tracks[index - 1]; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_Tracks.GetEnumerator();
		}
	}

	public class IITArtworkCollection
	{
		internal readonly List<IITArtwork> m_Artwork = new List<IITArtwork>();

		public int Count
		{
			get { return m_Artwork.Count; }
		}

		/// <summary>
		/// 1-based, as iTunes' collections are.
		/// </summary>
		public IITArtwork this[int index]
		{
			get { return m_Artwork[index - 1]; }
		}
	}

	public class IITArtwork
	{
		readonly string m_File;

		internal IITArtwork(string file)
		{
			m_File = file;
		}

		public void SaveArtworkToFile(string filePath)
		{
			File.Copy(m_File, filePath, true);
		}
	}
}
