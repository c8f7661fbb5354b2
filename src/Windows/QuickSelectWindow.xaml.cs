namespace iControl.Windows
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Input;
  using System.Windows.Media.Animation;

  /// <summary>
  /// Interaction logic for QuickSelectWindow.xaml: searches the current playlist and plays a
  /// track from it.
  /// </summary>
  public partial class QuickSelectWindow : Window
  {
    Storyboard m_HideAnimationStoryBoard;
    /// <summary>
    /// The current playlist as last read, and the id of the playlist it was read from.
    /// </summary>
    List<PlaylistItem> m_Playlist = new List<PlaylistItem>();
    int m_PlaylistId;

    public QuickSelectWindow()
    {
      InitializeComponent();
      this.m_HideAnimationStoryBoard = this.FindResource("HideAnimation") as Storyboard;
      this.m_HideAnimationStoryBoard.Completed += new EventHandler(this.HideAnimation_Completed);
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        this.Close();
      }
      else if (e.Key == Key.Enter)
      {
        this.PlaySelected();
      }
    }

    private void lstPlaylist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      this.PlaySelected();
    }

    private void txtFilter_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
      this.ApplyFilter();
    }

    /// <summary>
    /// Shows the items whose track name, artist or album holds the filter text, ignoring case.
    /// An empty filter is held by every item.
    /// </summary>
    private void ApplyFilter()
    {
      string filter = this.txtFilter.Text;
      this.lblFilter.Visibility = filter.Length == 0 ? Visibility.Visible : Visibility.Hidden;
      this.lstPlaylist.Items.Filter = o =>
      {
        PlaylistItem item = (PlaylistItem)o;
        return item.TrackName.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0
          || item.ArtistName.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0
          || item.AlbumName.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
      };
    }

    private void PlaySelected()
    {
      PlaylistItem item = this.lstPlaylist.SelectedItem as PlaylistItem;
      if (item != null)
      {
        Controller.DefaultInstance.Play(item);
        this.Close();
      }
    }

    private void btnCloseX_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void DragWindow(object sender, MouseButtonEventArgs e)
    {
      this.DragMove();
    }

    private void HideAnimation_Completed(object sender, EventArgs e)
    {
      this.Hide();
    }

    public new void Show()
    {
      Controller controller = Controller.DefaultInstance;

      // Reading a playlist walks every track through COM, so the kept list is read again only
      // when the playlist is another one or has changed.
      if (this.m_PlaylistId != controller.CurrentPlaylistId || controller.IsPlaylistChanged(this.m_Playlist))
      {
        this.m_PlaylistId = controller.CurrentPlaylistId;
        this.m_Playlist = controller.GetCurrentPlaylist().ToList();
        this.lstPlaylist.ItemsSource = this.m_Playlist;
        this.ApplyFilter();
      }

      this.Opacity = 0;
      base.Show();
      this.Activate();

      // iTunes has no current track before anything has been played.
      if (controller.CurrentTrack != null)
      {
        this.lstPlaylist.SelectedItem = this.m_Playlist.FirstOrDefault(controller.IsNowPlaying);
        if (this.lstPlaylist.SelectedItem != null)
        {
          this.lstPlaylist.ScrollIntoView(this.lstPlaylist.SelectedItem);
        }
      }

      this.txtFilter.Focus();
      var sb = this.FindResource("ShowAnimation") as Storyboard;
      sb.Begin(this);
    }

    public new void Close()
    {
      // Only starts the fade-out. The window is hidden when the animation completes, so the
      // instance can be shown again.
      this.m_HideAnimationStoryBoard.Begin(this);
    }
  }
}
