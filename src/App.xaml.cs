namespace iControl
{
  using System.Diagnostics;
  using System.Windows;

  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : Application
  {
    private void Application_Startup(object sender, StartupEventArgs e)
    {
      // Check # of instances of this app.
      // If more than one instances are detected, do not show the main window.

      Process currentProcess = Process.GetCurrentProcess();
      // The result includes this process itself. A count of 1 therefore means no other instance
      // with the same process name is running.
      Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);

      if (processes.Length > 1)
      {
        // Ends this process at once, before StartupUri can open a main window.
        currentProcess.Kill();
        return;
      }
    }
  }
}
