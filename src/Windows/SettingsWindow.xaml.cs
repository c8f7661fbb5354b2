/*
 * Edits application settings and the key map XML file. The key map list is bound to an
 * XmlDataProvider loaded from the key map file. While shortcut editing is on, the window listens
 * to the controller's keyboard hook and writes each pressed key and its modifiers into the
 * selected XML element. OK saves the settings first, then writes the XML document back to the file
 * and has the key map manager reread it. Closing without a successful save asks for confirmation,
 * and restoring defaults writes defaults at once and then refreshes the bound controls.
 */
namespace iControl.Windows
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Text;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using System.Xml;
  using System.Windows.Data;

  /// <summary>
  /// Interaction logic for SettingsWindow.xaml
  /// </summary>
  public partial class SettingsWindow : Window
  {
    /// <summary>
    /// True only while KeyboardHook_KeyDown is subscribed. btnChangeShortcuts_Click is the only
    /// place that changes it, so the flag and the subscription stay in step.
    /// </summary>
    bool _IsShortcutsEditable = false;
    /// <summary>
    /// Set only after a successful OK save. It suppresses the discard confirmation in
    /// SettingsWindow_Closing.
    /// </summary>
    bool _Saved = false;
    
    public SettingsWindow()
    {
      InitializeComponent();

      XmlDataProvider xdp = this.FindResource("KeyMapsDS") as XmlDataProvider;
      // Key edits made through the hook change only this in-memory document until btnOK_Click
      // saves it to the same file.
      xdp.Source = new Uri(KeyMapManager.KeyMapFileLocation);
    }

    private void SettingsWindow_Loaded(object sender, RoutedEventArgs e)
    {
      this.btnChangeShortcuts.Content = Properties.Resources.SettingsWindow_EnableShortcutChange;
    }

    private void SettingsWindow_Closing(object sender, CancelEventArgs e)
    {
      if(this._IsShortcutsEditable)
      {
        // Toggles editing off with null arguments so the hook handler is removed. It stays off
        // even if the close is then cancelled.
        this.btnChangeShortcuts_Click(null, null);
      }

      if (!this._Saved)
      {
        MessageBoxResult mbResult = MessageBox.Show(Properties.Resources.CancelSettingsConfirmation, this.Title, MessageBoxButton.YesNo, MessageBoxImage.Question);
        // Answering No cancels the close. Yes closes without writing the settings or the XML
        // edits.
        e.Cancel = mbResult == MessageBoxResult.No;
      }
    }

    private void DragWindow(object sender, MouseButtonEventArgs e)
    {
      this.DragMove();
    }

    private void btnCloseX_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void KeyboardHook_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // The hook can raise the event off the UI thread, so the handler reinvokes itself
      // synchronously on the dispatcher before it touches the list or the bound XML.
      if (!this.Dispatcher.CheckAccess())
      {
        this.Dispatcher.Invoke(
         new System.Windows.Forms.KeyEventHandler(KeyboardHook_KeyDown), 
         new object[] { sender, e });
        
        return;
      }

      // Only the first selected item is edited. With nothing selected, key presses are ignored.
      if (this.lstKeyMaps.SelectedItems.Count > 0)
      {
        XmlElement selectedKeyMapXmlElement = this.lstKeyMaps.SelectedItems[0] as XmlElement;
        StringBuilder sbModifiers = new StringBuilder();

        // Counts as Control if the key is LControlKey or RControlKey itself, or if the
        // event reports Control held.
        if (e.KeyCode == System.Windows.Forms.Keys.LControlKey ||
            e.KeyCode == System.Windows.Forms.Keys.RControlKey ||
            e.Control == true)
        {
          sbModifiers.Append("Control, ");
        }

        if (e.KeyCode == System.Windows.Forms.Keys.LShiftKey ||
            e.KeyCode == System.Windows.Forms.Keys.RShiftKey ||
            e.Shift == true)
        {
          sbModifiers.Append("Shift, ");
        }

        if (e.KeyCode == System.Windows.Forms.Keys.LMenu ||
            e.KeyCode == System.Windows.Forms.Keys.RMenu ||
            e.Alt == true)
        {
          sbModifiers.Append("Alt, ");
        }

        // The two spaces give the final Remove its two characters to drop. For example,
        // Control+Shift+K gives "Control, Shift, " and then "Control, Shift", while K alone gives
        // "  " and then an empty value.
        if(sbModifiers.Length == 0)
          sbModifiers.Append("  ");

        // A lone modifier key changes only Modifiers and keeps the previous Key. For example,
        // pressing LShiftKey over Key F5 leaves F5 with Modifiers "Shift".
        if (e.KeyCode != System.Windows.Forms.Keys.LControlKey &&
            e.KeyCode != System.Windows.Forms.Keys.RControlKey &&
            e.KeyCode != System.Windows.Forms.Keys.LMenu && 
            e.KeyCode != System.Windows.Forms.Keys.RMenu &&
            e.KeyCode != System.Windows.Forms.Keys.LShiftKey &&
            e.KeyCode != System.Windows.Forms.Keys.RShiftKey)
        {
          selectedKeyMapXmlElement.Attributes[KeyMap.KeyAttributeName].Value = e.KeyCode.ToString();
        }
        
        selectedKeyMapXmlElement.Attributes[KeyMap.ModifierAttributeName].Value = sbModifiers.ToString().Remove(sbModifiers.Length - 2, 2);
      }
    }

    private void btnChangeShortcuts_Click(object sender, RoutedEventArgs e)
    {
      if(this._IsShortcutsEditable)
      {
        this.btnChangeShortcuts.Content = Properties.Resources.SettingsWindow_EnableShortcutChange;
        Controller.DefaultInstance.KeyboardHook.KeyDown -= KeyboardHook_KeyDown;
        this._IsShortcutsEditable = false;
      }
      else
      {
        this.btnChangeShortcuts.Content = Properties.Resources.SettingsWindow_DisableShortcutChange;
        Controller.DefaultInstance.KeyboardHook.KeyDown += KeyboardHook_KeyDown;
        this._IsShortcutsEditable = true;
      }
    }

    private void btnOK_Click(object sender, RoutedEventArgs e)
    {
      bool isSaveSuccessful = true;
       
      try
      {        
        // Settings are saved first. If they fail, nothing else is saved and the window stays
        // open. If the key map save below throws, the settings save has already happened.
        isSaveSuccessful = Settings.DefaultInstance.Save();
        if (isSaveSuccessful)
        {
          XmlDataProvider xdpKeyMap = this.FindResource("KeyMapsDS") as XmlDataProvider;
          // The document, including hook edits, overwrites the key map file before the manager
          // rereads it.
          xdpKeyMap.Document.Save(KeyMapManager.KeyMapFileLocation);
          KeyMapManager.DefaultInstance.Reload();

          this._Saved = true;
          this.Close();        
        }
      }
      catch (Exception)
      {
        // Exceptions from either save land here and show the same message. _Saved stays false, so
        // a later close still asks for confirmation.
        isSaveSuccessful = false;        
      }

      if (!isSaveSuccessful)
      {
        MessageBox.Show(
          Properties.Resources.UnableToSaveSettings, 
          this.Title, 
          MessageBoxButton.OK, 
          MessageBoxImage.Error);
      }
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void btnResoreDefaults_Click(object sender, RoutedEventArgs e)
    {
      MessageBoxResult msgBoxResult = MessageBox.Show(
          Properties.Resources.SettingsWindow_RestoreDefaultConfirm,
          this.Title,
          MessageBoxButton.YesNo,
          MessageBoxImage.Question);

      if (msgBoxResult == MessageBoxResult.Yes)
      {
        // Defaults are written to storage immediately, so cancelling the window afterwards does
        // not undo them.
        Settings.DefaultInstance.SaveDefaultSettings();
        KeyMapManager.DefaultInstance.SaveDefaultKeyMaps();
        
        // UpdateTarget copies the restored values from the source into each control.
        this.txtFadeInDuration.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
        this.txtFadeOutDuration.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
        this.chkShowPlaybackStatus.GetBindingExpression(CheckBox.IsCheckedProperty).UpdateTarget();

        XmlDataProvider xdpKeyMap = this.FindResource("KeyMapsDS") as XmlDataProvider;
        // Reloads the XML from the file, which drops any unsaved key edits.
        xdpKeyMap.Refresh();
      }
    }
  }
}
