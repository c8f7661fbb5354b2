namespace iControl.Windows
{
  using System;
  using System.IO;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using System.Windows.Media;
  using System.Windows.Media.Animation;
  using System.Windows.Media.Imaging;
  using System.Windows.Threading;
  using iTunesLib;

  /// <summary>
  /// Interaction logic for MainWindow.xaml: the track-info overlay, which also handles every
  /// command that the Controller passes to the interface.
  /// </summary>
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Counts the seconds that the overlay stays shown before it fades out.
    /// </summary>
    DispatcherTimer m_ShowTimer = new DispatcherTimer();
    /// <summary>
    /// True while the hide animation runs, so that a show in between keeps the window.
    /// </summary>
    bool m_IsHiding = false;
    SettingsWindow m_SettingsWindow;
    AboutWindow m_AboutWindow;
    QuickSelectWindow m_QuickSelectWindow;

    public MainWindow()
    {
      InitializeComponent();
      Storyboard hideAnimationStoryBoard = this.FindResource("HideAnimation") as Storyboard;
      hideAnimationStoryBoard.Completed += new EventHandler(this.HideAnimation_Completed);
      this.m_ShowTimer.Tick += new EventHandler(this.ShowTimer_Tick);
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      Shared.HideWindowFromCtrlAltDelete(this);
      Controller.DefaultInstance.NewCommandReceived += this.Controller_NewCommandReceived;
      Controller.DefaultInstance.KeyboardHook.Start();
      // The program starts in the background: the overlay shows only when a command asks for it.
      this.Hide();
    }

    private void Window_Closed(object sender, EventArgs e)
    {
      Controller.DefaultInstance.KeyboardHook.Stop();
      Controller.DefaultInstance.NewCommandReceived -= this.Controller_NewCommandReceived;
    }

    private void Controller_NewCommandReceived(object sender, NewCommandReceivedEventArgs e)
    {
      // iTunes' events may arrive on another thread. The call is marshalled to the UI thread
      // before touching the window.
      if (!this.Dispatcher.CheckAccess())
      {
        this.Dispatcher.Invoke(
         new EventHandler<NewCommandReceivedEventArgs>(this.Controller_NewCommandReceived),
         new object[] { sender, e });

        return;
      }

      switch (e.Command)
      {
        case InterfaceCommand.NewTrackStarted:
          this.ShowTrack(e.Tag as IITTrack);
          break;
        case InterfaceCommand.PlaybackChanged:
          if (Settings.DefaultInstance.ShowPlaybackStatus)
          {
            this.lblPlaybackStatus.Text = (string)e.Tag == "PAUSED" ? Properties.Resources.PlaybackPaused : Properties.Resources.PlaybackStopped;
            this.ShowOverlay();
          }
          break;
        case InterfaceCommand.RatingChanged:
          this.ShowRating((int)e.Tag);
          this.ShowOverlay();
          break;
        case InterfaceCommand.ToggleTrackInfoVisibility:
          if (this.IsVisible && !this.m_IsHiding)
            this.HideOverlay();
          else
            this.ShowTrack(e.Tag as IITTrack);
          break;
        case InterfaceCommand.ShowSettingsWindow:
          // The settings window really closes, so a new one is made once the last has closed.
          if (this.m_SettingsWindow == null)
          {
            this.m_SettingsWindow = new SettingsWindow();
            this.m_SettingsWindow.Closed += (s, args) => this.m_SettingsWindow = null;
          }
          this.m_SettingsWindow.Show();
          this.m_SettingsWindow.Activate();
          break;
        case InterfaceCommand.ShowQuickSelectWindow:
          if (this.m_QuickSelectWindow == null)
            this.m_QuickSelectWindow = new QuickSelectWindow();
          this.m_QuickSelectWindow.Show();
          break;
        case InterfaceCommand.ShowAboutWindow:
          if (this.m_AboutWindow == null)
            this.m_AboutWindow = new AboutWindow();
          this.m_AboutWindow.Show();
          this.m_AboutWindow.Activate();
          break;
        case InterfaceCommand.Quit:
          if (e.Tag == null)
          {
            // iTunes is about to quit, so there is nothing left to control.
            Application.Current.Shutdown();
          }
          else
          {
            // Asked after the keyboard hook's callback returns: Windows drops a low-level hook
            // whose callback keeps it waiting.
            this.Dispatcher.BeginInvoke(new Action(this.ConfirmQuit));
          }
          break;
      }
    }

    private void ConfirmQuit()
    {
      MessageBoxResult mbResult = MessageBox.Show(
        Properties.Resources.CloseITunesConfirmation,
        Properties.Resources.ConfirmationText,
        MessageBoxButton.YesNo,
        MessageBoxImage.Question);

      if (mbResult == MessageBoxResult.Yes)
      {
        Controller.DefaultInstance.CloseITunes();
        Application.Current.Shutdown();
      }
    }

    private void ShowTrack(IITTrack track)
    {
      // iTunes has no current track before anything has been played.
      if (track != null)
      {
        this.lblTrackName.Text = track.Name;
        this.lblArtist.Text = track.Artist;
        this.lblAlbum.Text = track.Album;
        this.ShowRating(track.Rating / 20);
        this.imgArtwork.Source = this.GetArtwork(track);
      }

      this.lblPlaybackStatus.Text = string.Empty;
      this.ShowOverlay();
    }

    private ImageSource GetArtwork(IITTrack track)
    {
      if (track.Artwork.Count == 0)
      {
        return Shared.ConvertToBitmapSource(Properties.Resources.NoArtworkImage);
      }

      // iTunes hands artwork out only as a file.
      string artworkFile = Path.Combine(Path.GetTempPath(), "iControl.Artwork");
      track.Artwork[1].SaveArtworkToFile(artworkFile);

      BitmapImage artwork = new BitmapImage();
      artwork.BeginInit();
      // Reads the whole file now, so that the next track's artwork can overwrite it.
      artwork.CacheOption = BitmapCacheOption.OnLoad;
      artwork.UriSource = new Uri(artworkFile);
      artwork.EndInit();
      return artwork;
    }

    /// <summary>
    /// Lights the first stars, one for each star of the rating (0 to 5).
    /// </summary>
    private void ShowRating(int stars)
    {
      for (int i = 0; i < this.pnlRating.Children.Count; i++)
      {
        ((Button)this.pnlRating.Children[i]).Foreground = i < stars ? Brushes.Gold : Brushes.Gray;
      }
    }

    private void Star_Click(object sender, RoutedEventArgs e)
    {
      int stars = this.pnlRating.Children.IndexOf((UIElement)sender) + 1;
      Controller.DefaultInstance.UpdateCurrentTrackRating(stars);
      this.ShowRating(stars);
    }

    /// <summary>
    /// Fades the overlay in over FadeInDuration milliseconds and keeps it ShowDuration seconds.
    /// </summary>
    private void ShowOverlay()
    {
      this.m_IsHiding = false;
      if (!this.IsVisible)
      {
        this.Opacity = 0;
        this.Show();
      }

      this.BeginFade("ShowAnimation", Settings.DefaultInstance.FadeInDuration);
      this.m_ShowTimer.Stop();
      this.m_ShowTimer.Interval = TimeSpan.FromSeconds(Settings.DefaultInstance.ShowDuration);
      this.m_ShowTimer.Start();
    }

    /// <summary>
    /// Fades the overlay out over FadeOutDuration milliseconds; the window hides at the end.
    /// </summary>
    private void HideOverlay()
    {
      this.m_ShowTimer.Stop();
      this.m_IsHiding = true;
      this.BeginFade("HideAnimation", Settings.DefaultInstance.FadeOutDuration);
    }

    private void BeginFade(string storyboardKey, double milliseconds)
    {
      Storyboard sb = this.FindResource(storyboardKey) as Storyboard;
      sb.Children[0].Duration = TimeSpan.FromMilliseconds(milliseconds);
      sb.Begin(this);
    }

    private void ShowTimer_Tick(object sender, EventArgs e)
    {
      this.HideOverlay();
    }

    private void HideAnimation_Completed(object sender, EventArgs e)
    {
      if (this.m_IsHiding)
      {
        this.Hide();
      }
    }

    private void btnHide_Click(object sender, RoutedEventArgs e)
    {
      this.HideOverlay();
    }

    private void DragWindow(object sender, MouseButtonEventArgs e)
    {
      this.DragMove();
    }
  }
}
