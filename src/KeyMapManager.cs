using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Shapes;
using Microsoft.Win32;
using IO = System.IO;
using System.Xml.Linq;
using System.Windows.Forms;

namespace iControl
{
    internal sealed class KeyMapManager
    {
        #region Singleton
        /// <summary>
        /// This class is implemented with a singleton pattern
        /// </summary>
        private KeyMapManager()
        {
            // Initialize the keymaps
            Reload();
        }

        /// <summary>
        /// Loads the keymaps from the keymap file, or saves the default keymaps if the file does not exist
        /// </summary>
        public void Reload()
        {
            // Reload is called from the private constructor, so it runs once when DefaultInstance
            // is first read and again on every explicit call.
            if (IO.File.Exists(KeyMapFileLocation))
            {
                try
                {
                    XElement KeyMapElement = XElement.Load(KeyMapFileLocation);

                    var elements = from e in KeyMapElement.Elements("KeyMap") 
                                  select new KeyMap()
                                  {
                                      // Command parsing ignores case, but Key and Modifiers
                                      // parsing is case sensitive. An empty attribute becomes
                                      // "None", while a missing attribute or an unknown name
                                      // throws and is swallowed below.
                                      Command = (ControlCommand)Enum.Parse(typeof(ControlCommand), string.IsNullOrEmpty(e.Attribute("Command").Value) ? "None" : e.Attribute("Command").Value, true),
                                      Key = (Keys)Enum.Parse(typeof(Keys), string.IsNullOrEmpty(e.Attribute("Key").Value ) ? "None" :e.Attribute("Key").Value), 
                                      Modifiers = (Keys)Enum.Parse(typeof(Keys), string.IsNullOrEmpty(e.Attribute("Modifiers").Value) ? "None" :e.Attribute("Modifiers").Value)
                                  };

                    // The list is only replaced after every element parses, so one bad entry
                    // leaves the previous KeyMaps untouched; on first load it gets the defaults.
                    KeyMaps = elements.ToList();
                }
                catch (Exception)
                {
                    if (!Initialized)
                        SaveDefaultKeyMaps();
                }
            }
            else
            {
                // A missing file writes the defaults, as an unreadable or invalid one does on first
                // load; later, an invalid file leaves KeyMaps as it was and is not rewritten.
                SaveDefaultKeyMaps();   
            }
        }
        #endregion

        #region (Public) Methods

        /// <summary>
        /// Gets the command associated with a key and modifiers that were pressed
        /// </summary>
        /// <param name="key">Single key that was pressed</param>
        /// <param name="modifiers">Modifier keys that were pressed, ie Control, Alt, Shift</param>
        /// <returns>ControlCommand the input matched</returns>
        public ControlCommand GetCommand(Keys key, Keys modifiers)
        {
            // Keys values put the modifier flags in the high bits and the key code in the low
            // bits, so OR-ing them gives the same value as a stored CompleteKey, e.g. Keys.Home |
            // Keys.Control | Keys.Alt.
            return GetCommand(key | modifiers);
        }

        /// <summary>
        /// Gets the command associated with the complete key which is the key and modifiers pressed combined
        /// </summary>
        /// <param name="completeKey">Complete key that was pressed</param>
        /// <returns>ControlCommand the input matched</returns>
        public ControlCommand GetCommand(Keys completeKey)
        {
            // Stays None when no map matches or the list was never loaded.
            ControlCommand command = ControlCommand.None;

            if (KeyMaps != null)
            {
                foreach (KeyMap map in KeyMaps)
                {
                    // The first matching entry wins, so if two maps share a combination, the one
                    // earlier in the list decides the command.
                    if (map.CompleteKey == completeKey)
                    {
                        command = map.Command;
                        break;
                    }
                }
            }

            return command;
        }

        /// <summary>
        /// Saves the list KeyMaps to an xml file located at KeyMapFileLocation
        /// </summary>
        public void SaveToFile()
        {
            // Nothing is written until the list exists, so the file on disk is not deleted when
            // there is nothing to replace it with.
            if (KeyMaps == null)
                return;

            if (IO.File.Exists(KeyMapFileLocation))
            {
                // The old file is deleted before the new XML is built and saved, so a failure
                // between here and Save leaves no keymap file, and the next Reload writes the
                // defaults.
                IO.File.Delete(KeyMapFileLocation);
            }

            var keyMapElement = new XElement("KeyMaps");

            foreach (var map in KeyMaps)
            {
                keyMapElement.Add(map.ToXElement());
            }

            // The root element name is "KeyMaps". Reload reads only its "KeyMap" children, so
            // ToXElement must produce elements with that name and with Command, Key and Modifiers
            // attributes.
            keyMapElement.Save(KeyMapFileLocation);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the default instance of the KeyMapManager
        /// </summary>
        public static KeyMapManager DefaultInstance
        {
            get
            {
                // Double-checked locking: the first check avoids taking the lock on every read,
                // and the second stops two threads that both saw null from each building an
                // instance. m_DefaultInstance is volatile so the constructed instance is seen
                // fully initialised.
                if (m_DefaultInstance == null)
                {
                    lock (m_SyncRoot)
                    {
                        if (m_DefaultInstance == null)
                        {
                            m_DefaultInstance = new KeyMapManager();
                        }
                    }
                }

                return m_DefaultInstance;
            }
        }

        /// <summary>
        /// List of KeyMaps that describe what ControlCommand values each key or key combination are associated with
        /// Use GetCommand and SaveToFile to access and modify this list
        /// </summary>
        public List<KeyMap> KeyMaps
        {
            get;
            private set;
        }

        /// <summary>
        /// Determines if the KeyMapManager has successfully initialized the keymaps
        /// </summary>
        public bool Initialized
        {
            // True once any load or default save has set the list, including an empty list loaded
            // from a file with no entries.
            get { return KeyMaps != null; }
        }

        /// <summary>
        /// Path to the location that keymap file is located.  When reloading and saving keymaps
        /// this class will use this file.
        /// </summary>
        public static string KeyMapFileLocation
        {
            // The settings file always sits beside the executable, so the process needs write
            // access to its install folder for defaults and saves to succeed.
            get { return System.Windows.Forms.Application.StartupPath + @"\KeyMaps.xmap"; }
        }


        #endregion

        #region (Private) Methods

        /// <summary>
        /// Save the default keymaps to the list, overwriting any changes.
        /// </summary>
        public void SaveDefaultKeyMaps()
        {
            // The first call creates the list; later calls clear it in place, so anyone holding a
            // reference to KeyMaps sees the defaults.
            if (!Initialized)
            {
                KeyMaps = new List<KeyMap>();
            }
            else
            { 
                KeyMaps.Clear();
            }

            KeyMaps.Add(new KeyMap() { Command = ControlCommand.PlayPause, Key = Keys.Home, Modifiers = Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Play, Key = Keys.F11, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            // Keys.Next and Keys.Prior are Page Down and Page Up. Prior is shared with the next
            // two lines and told apart only by the Shift modifier, as is Add and Subtract below.
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.NextTrack, Key = Keys.Next, Modifiers = Keys.Control | Keys.Alt});
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.BackTrack, Key = Keys.Prior, Modifiers = Keys.Control | Keys.Alt});
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.PreviousTrack, Key = Keys.Prior, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Rewind, Key = Keys.Left, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.FastForward, Key = Keys.Right, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Stop, Key = Keys.End, Modifiers = Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.ToggleAllSongsRepeat, Key = Keys.F9, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.ToggleShuffle, Key = Keys.F10, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.ShowHideCurrentTrackInfo, Key = Keys.I, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.IncreaseVolume, Key = Keys.Up, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.DecreaseVolume, Key = Keys.Down, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.ToggleMute, Key = Keys.Add, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.IncreaseMasterVolume, Key = Keys.Add, Modifiers = Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.DecreaseMasterVolume, Key = Keys.Subtract, Modifiers = Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.ToggleMuteMasterVolume, Key = Keys.Subtract , Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Rate0, Key = Keys.D0 , Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Rate1, Key = Keys.D1, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Rate2, Key = Keys.D2, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Rate3, Key = Keys.D3, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Rate4, Key = Keys.D4, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Rate5, Key = Keys.D5, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.OpenSettingsWindow, Key = Keys.F12, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.OpenQuickSelectWindow, Key = Keys.OemSemicolon, Modifiers = Keys.Control | Keys.Alt});
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.OpenAboutWindow, Key = Keys.F1, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });
            KeyMaps.Add(new KeyMap() { Command = ControlCommand.Quit, Key = Keys.F4, Modifiers = Keys.Shift | Keys.Control | Keys.Alt });

            // Defaults are written to disk right away, overwriting any existing file.
            SaveToFile();
        }

        #endregion

        #region Members

        private static volatile KeyMapManager m_DefaultInstance;
        private static object m_SyncRoot = new object();

        #endregion
    }
}
