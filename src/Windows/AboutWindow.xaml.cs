/*
 * Shows an about box with the assembly version and hides it with animations instead of destroying
 * it, so one instance can be shown again. Escape, the X button and OK all go to the hiding Close,
 * which plays the hide storyboard; its completion hides and minimizes the window. Show undoes that
 * state and fades the window back in. Close and Show are declared with new, so calls made through
 * a Window-typed reference reach the base methods instead.
 */
namespace iControl.Windows
{
  using System;
  using System.Windows;
  using System.Windows.Input;
  using System.Windows.Media.Animation;
  using System.Reflection;

  /// <summary>
  /// Interaction logic for AboutWindow.xaml
  /// </summary>
  public partial class AboutWindow : Window
  {
    Storyboard _HideAnimationStoryBoard;

    public AboutWindow()
    {
      InitializeComponent();
      // The hide storyboard is looked up and subscribed once here, so every later Close reuses the
      // same instance and its single completion handler.
      this._HideAnimationStoryBoard = this.FindResource("HideAnimation") as Storyboard;
      this._HideAnimationStoryBoard.Completed += new EventHandler(this.HideAnimation_Completed);
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      this.lblVersion.Content = Assembly.GetExecutingAssembly().GetName().Version;
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        this.Close();
      }
    }

    private void btnCloseX_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void btnOK_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void DragWindow(object sender, MouseButtonEventArgs e)
    {
      this.DragMove();
    }

    private void HideAnimation_Completed(object sender, EventArgs e)
    {
      // Hide rather than Close keeps the window object alive for a later Show.
      this.Hide();
      this.WindowState = WindowState.Minimized;
    }

    public new void Show()
    {
      // Starts fully transparent, so the show animation fades the window in from 0 to 1 over 0.3
      // seconds. The state is restored first, because the hide leaves the window minimized.
      this.Opacity = 0;
      this.WindowState = WindowState.Normal;
      base.Show();
      var sb = this.FindResource("ShowAnimation") as Storyboard;
      sb.Begin(this);
    }

    public new void Close()
    {
      // The window stays visible until the storyboard completes and HideAnimation_Completed hides
      // it.
      this._HideAnimationStoryBoard.Begin(this);
    }
  }
}
