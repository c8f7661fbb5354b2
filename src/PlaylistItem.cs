namespace iControl
{
	/// <summary>
	/// One track of the current playlist, as Controller.GetCurrentPlaylist lists it. Rating is in
	/// stars, 0 to 5.
	/// </summary>
	public class PlaylistItem
	{
		public string TrackName { get; set; }
		public string ArtistName { get; set; }
		public string AlbumName { get; set; }
		public int Rating { get; set; }
	}
}
