namespace iControl.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.4.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        /// <summary>
        /// Created on first access of ResourceManager and reused afterwards; every getter below
        /// reads through it.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// Lock object shared by all threads that might initialize the ResourceManager at the same
        /// moment.
        /// </summary>
        private static object _internalSyncObject;

        /// <summary>
        /// When this is null, each lookup falls back to the calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        public Resources() {
        }

        /// <summary>
        ///   An object for locking to avoid multiple threads setting up the
        ///   ResourceManager object at the same time.
        /// </summary>
        public static object InternalSyncObject {
            get {
                // Avoid creating a new object if it's already there.
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    // CompareExchange installs the new object only if the field is still null. If
                    // two threads race, the loser's object is discarded, so both lock on the same
                    // instance.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                // Reads the field again instead of returning the local object, so every caller
                // gets the one instance that won.
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Unlocked fast path. Once the manager exists, lookups never take the lock.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    // Only the first callers reach this point. Locking makes sure the
                    // ResourceManager is constructed once.
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        // Checked a second time because another thread may have finished creating
                        // it while this one waited for the lock.
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            // The base name must match the embedded resource name. If it does not,
                            // every getter fails at lookup time, not at construction.
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iControl.Properties.Resources", typeof(Resources).Assembly);
                            // The fully built manager is published atomically, so the unlocked
                            // check above never sees a half-initialized object.
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                    finally {
                        // Runs even if construction throws, so a failed first attempt does not
                        // leave the lock held for later callers.
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                // Non-null from here on, unless the constructor threw.
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // A null value means lookups follow the thread's UI culture rather than a fixed
                // one.
                return _resourceCulture;
            }
            set {
                // Affects every later lookup through this class on every thread, because the field
                // is static.
                _resourceCulture = value;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to discard all changes done to the options?.
        /// </summary>
        public static string CancelSettingsConfirmation {
            get {
                // Shown when the settings window is closing without a save. If the key is absent
                // from every resource set, GetString returns null.
                return ResourceManager.GetString("CancelSettingsConfirmation", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to iTunes is still running. Are you sure you want to quit?.
        /// </summary>
        public static string CloseITunesConfirmation {
            get {
                // Each getter looks the text up again on every call, so a change to Culture
                // applies to the next read.
                return ResourceManager.GetString("CloseITunesConfirmation", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Back Track.
        /// </summary>
        public static string CommandControl_BackTrack {
            get {
                // The key string must stay identical to the matching constant in ResourceNames and
                // to the entry in the resource file.
                return ResourceManager.GetString("CommandControl_BackTrack", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease Master Volume.
        /// </summary>
        public static string CommandControl_DecreaseMasterVolume {
            get {
                // The CommandControl_ keys name the display text for each command that can be
                // mapped to a shortcut.
                return ResourceManager.GetString("CommandControl_DecreaseMasterVolume", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease Volume.
        /// </summary>
        public static string CommandControl_DecreaseVolume {
            get {
                // Same pattern as above, with the culture taken from Culture or, when that is
                // null, from the UI thread.
                return ResourceManager.GetString("CommandControl_DecreaseVolume", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string CommandControl_Error {
            get {
                // Display text for the command error entry, looked up like the other command
                // names.
                return ResourceManager.GetString("CommandControl_Error", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast Forward.
        /// </summary>
        public static string CommandControl_FastForward {
            get {
                // Returns null instead of throwing when a satellite assembly lacks this key and
                // the neutral resources lack it too.
                return ResourceManager.GetString("CommandControl_FastForward", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increase Master Volume.
        /// </summary>
        public static string CommandControl_IncreaseMasterVolume {
            get {
                // Text for the master volume command, kept apart from the player volume entry
                // below.
                return ResourceManager.GetString("CommandControl_IncreaseMasterVolume", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increase Volume.
        /// </summary>
        public static string CommandControl_IncreaseVolume {
            get {
                // Text for the player's own volume command.
                return ResourceManager.GetString("CommandControl_IncreaseVolume", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next Track.
        /// </summary>
        public static string CommandControl_NextTrack {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_NextTrack", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string CommandControl_None {
            get {
                // Text for the "no command" entry.
                return ResourceManager.GetString("CommandControl_None", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open About Window.
        /// </summary>
        public static string CommandControl_OpenAboutWindow {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_OpenAboutWindow", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Quick Select Window.
        /// </summary>
        public static string CommandControl_OpenQuickSelectWindow {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_OpenQuickSelectWindow", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Settings Window.
        /// </summary>
        public static string CommandControl_OpenSettingsWindow {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_OpenSettingsWindow", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play.
        /// </summary>
        public static string CommandControl_Play {
            get {
                // Text for a plain play command, separate from the play/pause toggle.
                return ResourceManager.GetString("CommandControl_Play", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play/Pause.
        /// </summary>
        public static string CommandControl_PlayPause {
            get {
                // Text for the play/pause toggle.
                return ResourceManager.GetString("CommandControl_PlayPause", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous Track.
        /// </summary>
        public static string CommandControl_PreviousTrack {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_PreviousTrack", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quit.
        /// </summary>
        public static string CommandControl_Quit {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_Quit", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate 0.
        /// </summary>
        public static string CommandControl_Rate0 {
            get {
                // Rate0 to Rate5 form a six-step range that starts at zero. Each step has its own
                // key.
                return ResourceManager.GetString("CommandControl_Rate0", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate 1.
        /// </summary>
        public static string CommandControl_Rate1 {
            get {
                // One of the six rating keys, 0 through 5.
                return ResourceManager.GetString("CommandControl_Rate1", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate 2.
        /// </summary>
        public static string CommandControl_Rate2 {
            get {
                // One of the six rating keys, 0 through 5.
                return ResourceManager.GetString("CommandControl_Rate2", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate 3.
        /// </summary>
        public static string CommandControl_Rate3 {
            get {
                // One of the six rating keys, 0 through 5.
                return ResourceManager.GetString("CommandControl_Rate3", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate 4.
        /// </summary>
        public static string CommandControl_Rate4 {
            get {
                // One of the six rating keys, 0 through 5.
                return ResourceManager.GetString("CommandControl_Rate4", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate 5.
        /// </summary>
        public static string CommandControl_Rate5 {
            get {
                // Highest step of the rating range.
                return ResourceManager.GetString("CommandControl_Rate5", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rewind.
        /// </summary>
        public static string CommandControl_Rewind {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_Rewind", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show/Hide Current Track Info.
        /// </summary>
        public static string CommandControl_ShowHideCurrentTrackInfo {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_ShowHideCurrentTrackInfo", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string CommandControl_Stop {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_Stop", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle All Songs Repeat.
        /// </summary>
        public static string CommandControl_ToggleAllSongsRepeat {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_ToggleAllSongsRepeat", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Mute.
        /// </summary>
        public static string CommandControl_ToggleMute {
            get {
                // Text for muting the player, separate from the master volume mute below.
                return ResourceManager.GetString("CommandControl_ToggleMute", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle Mute Master Volume.
        /// </summary>
        public static string CommandControl_ToggleMuteMasterVolume {
            get {
                // Text for muting the master volume.
                return ResourceManager.GetString("CommandControl_ToggleMuteMasterVolume", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Shuffle.
        /// </summary>
        public static string CommandControl_ToggleShuffle {
            get {
                // Command text shown in shortcut lists.
                return ResourceManager.GetString("CommandControl_ToggleShuffle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        public static string ConfirmationText {
            get {
                // Caption text for confirmation prompts.
                return ResourceManager.GetString("ConfirmationText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string HideButtonTooTip {
            get {
                // The key name is spelled "TooTip". Renaming the property without renaming the
                // resource entry breaks the lookup.
                return ResourceManager.GetString("HideButtonTooTip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap NoArtworkImage {
            get {
                // Cast straight to Bitmap. A stored resource of another type throws
                // InvalidCastException, and a missing one yields null.
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NoArtworkImage", _resourceCulture)));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Paused.
        /// </summary>
        public static string PlaybackPaused {
            get {
                // Status text for the paused state.
                return ResourceManager.GetString("PlaybackPaused", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stopped.
        /// </summary>
        public static string PlaybackStopped {
            get {
                // Status text for the stopped state.
                return ResourceManager.GetString("PlaybackStopped", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string QuickSelectWindow_FilterText {
            get {
                // Placeholder text for the search box in the quick select window.
                return ResourceManager.GetString("QuickSelectWindow_FilterText", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disable Shortcut Change.
        /// </summary>
        public static string SettingsWindow_DisableShortcutChange {
            get {
                // Button text while shortcut editing is on. The settings window swaps it with the
                // Enable text below.
                return ResourceManager.GetString("SettingsWindow_DisableShortcutChange", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Shortcut Change.
        /// </summary>
        public static string SettingsWindow_EnableShortcutChange {
            get {
                // Button text while shortcut editing is off. This is also the text the button
                // shows when the window loads.
                return ResourceManager.GetString("SettingsWindow_EnableShortcutChange", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fade In Duration (In Seconds). Between 0.1 and 10.0.
        /// </summary>
        public static string SettingsWindow_FadeInDuration {
            get {
                // The 0.1 to 10.0 seconds range appears only in the displayed text. Nothing in
                // this class enforces it.
                return ResourceManager.GetString("SettingsWindow_FadeInDuration", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fade Out Duration (In Seconds). Between 0.1 and 10.0.
        /// </summary>
        public static string SettingsWindow_FadeOutDuration {
            get {
                // Same range note as the fade-in text. It is display text only.
                return ResourceManager.GetString("SettingsWindow_FadeOutDuration", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string SettingsWindow_GeneralText {
            get {
                // Header of the General tab in the settings window.
                return ResourceManager.GetString("SettingsWindow_GeneralText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a command to change the keyboard assigned to it.. 
        ///If a new key is assigned to a command, it will replace keys already assigned to that command..
        /// </summary>
        public static string SettingsWindow_KeyboardAssignInfo {
            get {
                // Explanatory text above the key map list in the settings window.
                return ResourceManager.GetString("SettingsWindow_KeyboardAssignInfo", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to restore the app to default settings?.
        /// </summary>
        public static string SettingsWindow_RestoreDefaultConfirm {
            get {
                // Question asked before the defaults overwrite the current settings and key maps.
                return ResourceManager.GetString("SettingsWindow_RestoreDefaultConfirm", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore to Default.
        /// </summary>
        public static string SettingsWindow_RestoreToDefault {
            get {
                // Text of the restore-defaults button.
                return ResourceManager.GetString("SettingsWindow_RestoreToDefault", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcut Keys.
        /// </summary>
        public static string SettingsWindow_ShortcutsText {
            get {
                // Header of the shortcut keys tab in the settings window.
                return ResourceManager.GetString("SettingsWindow_ShortcutsText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Playback Status.
        /// </summary>
        public static string SettingsWindow_ShowPlaybackStatus {
            get {
                // Label of the playback status check box.
                return ResourceManager.GetString("SettingsWindow_ShowPlaybackStatus", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to save settings.
        /// </summary>
        public static string UnableToSaveSettings {
            get {
                // Message shown when saving the settings fails.
                return ResourceManager.GetString("UnableToSaveSettings", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the UnableToSaveSettings string with the given argument.
        /// </summary>
        public static string UnableToSaveSettingsFormat(object arg0) {
            // Formats with Culture as the provider. When Culture is null, the current culture's
            // formatting applies. If the looked-up text contains no {0} placeholder, arg0 does not
            // appear in the result.
            return string.Format(_resourceCulture, UnableToSaveSettings, arg0);
        }

        /// <summary>
        ///   Provides name constants for the resources found in this class.
        /// </summary>
        public class ResourceNames {
            /// <summary>
            ///   See: Are you sure you want to discard all changes done to the options?.
            /// </summary>
            public const string CancelSettingsConfirmation = "CancelSettingsConfirmation";

            
            /// <summary>
            ///   See: iTunes is still running. Are you sure you want to quit?.
            /// </summary>
            public const string CloseITunesConfirmation = "CloseITunesConfirmation";

            
            /// <summary>
            ///   See: Back Track.
            /// </summary>
            public const string CommandControl_BackTrack = "CommandControl_BackTrack";
            
            /// <summary>
            ///   See: Decrease Master Volume.
            /// </summary>
            public const string CommandControl_DecreaseMasterVolume = "CommandControl_DecreaseMasterVolume";
            
            /// <summary>
            ///   See: Decrease Volume.
            /// </summary>
            public const string CommandControl_DecreaseVolume = "CommandControl_DecreaseVolume";
            
            /// <summary>
            ///   See: Error.
            /// </summary>
            public const string CommandControl_Error = "CommandControl_Error";
            
            /// <summary>
            ///   See: Fast Forward.
            /// </summary>
            public const string CommandControl_FastForward = "CommandControl_FastForward";
            
            /// <summary>
            ///   See: Increase Master Volume.
            /// </summary>
            public const string CommandControl_IncreaseMasterVolume = "CommandControl_IncreaseMasterVolume";
            
            /// <summary>
            ///   See: Increase Volume.
            /// </summary>
            public const string CommandControl_IncreaseVolume = "CommandControl_IncreaseVolume";
            
            /// <summary>
            ///   See: Next Track.
            /// </summary>
            public const string CommandControl_NextTrack = "CommandControl_NextTrack";
            
            /// <summary>
            ///   See: None.
            /// </summary>
            public const string CommandControl_None = "CommandControl_None";
            
            /// <summary>
            ///   See: Open About Window.
            /// </summary>
            public const string CommandControl_OpenAboutWindow = "CommandControl_OpenAboutWindow";
            
            /// <summary>
            ///   See: Open Quick Select Window.
            /// </summary>
            public const string CommandControl_OpenQuickSelectWindow = "CommandControl_OpenQuickSelectWindow";

            
            /// <summary>
            ///   See: Open Settings Window.
            /// </summary>
            public const string CommandControl_OpenSettingsWindow = "CommandControl_OpenSettingsWindow";
            
            /// <summary>
            ///   See: Play.
            /// </summary>
            public const string CommandControl_Play = "CommandControl_Play";
            
            /// <summary>
            ///   See: Play/Pause.
            /// </summary>
            public const string CommandControl_PlayPause = "CommandControl_PlayPause";
            
            /// <summary>
            ///   See: Previous Track.
            /// </summary>
            public const string CommandControl_PreviousTrack = "CommandControl_PreviousTrack";
            
            /// <summary>
            ///   See: Quit.
            /// </summary>
            public const string CommandControl_Quit = "CommandControl_Quit";
            
            /// <summary>
            ///   See: Rate 0.
            /// </summary>
            public const string CommandControl_Rate0 = "CommandControl_Rate0";
            
            /// <summary>
            ///   See: Rate 1.
            /// </summary>
            public const string CommandControl_Rate1 = "CommandControl_Rate1";
            
            /// <summary>
            ///   See: Rate 2.
            /// </summary>
            public const string CommandControl_Rate2 = "CommandControl_Rate2";
            
            /// <summary>
            ///   See: Rate 3.
            /// </summary>
            public const string CommandControl_Rate3 = "CommandControl_Rate3";
            
            /// <summary>
            ///   See: Rate 4.
            /// </summary>
            public const string CommandControl_Rate4 = "CommandControl_Rate4";
            
            /// <summary>
            ///   See: Rate 5.
            /// </summary>
            public const string CommandControl_Rate5 = "CommandControl_Rate5";
            
            /// <summary>
            ///   See: Rewind.
            /// </summary>
            public const string CommandControl_Rewind = "CommandControl_Rewind";

            /// <summary>
            ///   See: Show/Hide Current Track Info.
            /// </summary>
            public const string CommandControl_ShowHideCurrentTrackInfo = "CommandControl_ShowHideCurrentTrackInfo";
            
            /// <summary>
            ///   See: Stop.
            /// </summary>
            public const string CommandControl_Stop = "CommandControl_Stop";
            
            /// <summary>
            ///   See: Toggle All Songs Repeat.
            /// </summary>
            public const string CommandControl_ToggleAllSongsRepeat = "CommandControl_ToggleAllSongsRepeat";

            
            /// <summary>
            ///   See: Toggle Mute.
            /// </summary>
            public const string CommandControl_ToggleMute = "CommandControl_ToggleMute";

            
            /// <summary>
            ///   See: Toggle Mute Master Volume.
            /// </summary>
            public const string CommandControl_ToggleMuteMasterVolume = "CommandControl_ToggleMuteMasterVolume";

            
            /// <summary>
            ///   See: Toggle Shuffle.
            /// </summary>
            public const string CommandControl_ToggleShuffle = "CommandControl_ToggleShuffle";

            
            /// <summary>
            ///   See: Confirmation.
            /// </summary>
            public const string ConfirmationText = "ConfirmationText";
            
            /// <summary>
            ///   See: Hide.
            /// </summary>
            public const string HideButtonTooTip = "HideButtonTooTip";
            
            /// <summary>
            ///   See: the no artwork bitmap.
            /// </summary>
            public const string NoArtworkImage = "NoArtworkImage";
            
            /// <summary>
            ///   See: Paused.
            /// </summary>
            public const string PlaybackPaused = "PlaybackPaused";
            
            /// <summary>
            ///   See: Stopped.
            /// </summary>
            public const string PlaybackStopped = "PlaybackStopped";
            
            /// <summary>
            ///   See: Search.
            /// </summary>
            public const string QuickSelectWindow_FilterText = "QuickSelectWindow_FilterText";
            
            /// <summary>
            ///   See: Disable Shortcut Change.
            /// </summary>
            public const string SettingsWindow_DisableShortcutChange = "SettingsWindow_DisableShortcutChange";
            
            /// <summary>
            ///   See: Enable Shortcut Change.
            /// </summary>
            public const string SettingsWindow_EnableShortcutChange = "SettingsWindow_EnableShortcutChange";
            
            /// <summary>
            ///   See: Fade In Duration (In Seconds). Between 0.1 and 10.0.
            /// </summary>
            public const string SettingsWindow_FadeInDuration = "SettingsWindow_FadeInDuration";
            
            /// <summary>
            ///   See: Fade Out Duration (In Seconds). Between 0.1 and 10.0.
            /// </summary>
            public const string SettingsWindow_FadeOutDuration = "SettingsWindow_FadeOutDuration";
            
            /// <summary>
            ///   See: General.
            /// </summary>
            public const string SettingsWindow_GeneralText = "SettingsWindow_GeneralText";
            
            /// <summary>
            ///   See: Select a command to change the keyboard assigned to it.. 
            ///If a new key is assigned to a command, it will replace keys already assigned to that command..
            /// </summary>
            public const string SettingsWindow_KeyboardAssignInfo = "SettingsWindow_KeyboardAssignInfo";
            
            /// <summary>
            ///   See: Do you want to restore the app to default settings?.
            /// </summary>
            public const string SettingsWindow_RestoreDefaultConfirm = "SettingsWindow_RestoreDefaultConfirm";
            
            /// <summary>
            ///   See: Restore to Default.
            /// </summary>
            public const string SettingsWindow_RestoreToDefault = "SettingsWindow_RestoreToDefault";
            
            /// <summary>
            ///   See: Shortcut Keys.
            /// </summary>
            public const string SettingsWindow_ShortcutsText = "SettingsWindow_ShortcutsText";
            
            /// <summary>
            ///   See: Show Playback Status.
            /// </summary>
            public const string SettingsWindow_ShowPlaybackStatus = "SettingsWindow_ShowPlaybackStatus";
            
            /// <summary>
            ///   See: Unable to save settings.
            /// </summary>
            public const string UnableToSaveSettings = "UnableToSaveSettings";
        }
    }
}
