/*
 * Loads and stores display settings in an XML file named iControl.settings beside the executable.
 * A single lazily created instance reads the file on first access, or writes a file of defaults
 * when none exists. Save writes all four values as child elements of a Settings root, using the
 * same element names that the loader matches.
 */
using System;
using System.Xml.Linq;
using System.IO;
using System.Globalization;

namespace iControl
{
	public sealed class Settings
	{
		private const string ValueKey = "Value";
		private const string SettingsXmlRootKey = "Settings";
		/// <summary>
		/// These strings are the element names on disk; changing one makes existing files lose that
		/// value on the next load.
		/// </summary>
		private const string FadeInDurationKey = "FadeInDurtionMilliseconds";
		private const string FadeOutDurationKey = "FadeOutDurtionMilliseconds";
		private const string ShowPlaybackStatusKey = "ShowPlaybackStopped";
		private const string ShowDurationKey = "ShowDurationkey";

		/// <summary>
		/// Defaults that apply when the file is missing or a value fails to parse.
		/// </summary>
		private const double FadeInDurationDefaultVallue = 200;
		private const double FadeOutDurationDefaultValue = 500;
		private const bool ShowPlaybackStatusDefaultValue = false;
		private const int ShowDurationDefaultValue = 2;

		//-----------------------------------------------------------------
		// MEMBERS
		//-----------------------------------------------------------------
		private static volatile Settings m_DefaultInstance;
		private static object m_SyncRoot = new Object();

		//-----------------------------------------------------------------
		// PROPERTIES
		//-----------------------------------------------------------------
		public static Settings DefaultInstance
		{
			get
			{
				if (m_DefaultInstance == null)
				{
					lock (m_SyncRoot)
					{
						if (m_DefaultInstance == null)
							m_DefaultInstance = new Settings();
					}
				}

				return m_DefaultInstance;
			}
		}
		
		public bool ShowPlaybackStatus { get; set; }
		public double FadeInDuration { get; set; }
		public double FadeOutDuration { get; set; }

		/// <summary>
		/// The private setter means this changes only when loading or when resetting to defaults.
		/// </summary>
		public int ShowDuration { get; private set; }

		private string SettingsFileLocation
		{
			get { return System.Windows.Forms.Application.StartupPath + "\\iControl.settings"; }
		}

		//------------------------------------------------
		// CONSTRUCTORS AND METHODS
		//-----------------------------------------------
		private Settings()
			: this(true)
		{}

		/// <summary>
		/// Passing false builds an empty instance for SaveDefaultSettings; a loading instance
		/// created with no file present would call SaveDefaultSettings again without end.
		/// </summary>
		private Settings(bool load)
		{
			if (load == false)
				return;

			if (File.Exists(SettingsFileLocation))
			{
				XElement settingsXmlRoot = XElement.Load(SettingsFileLocation);

				double tempDouble;
				bool tempBool;
				int tempInt;
				// Unknown elements are ignored, and a repeated element overwrites the earlier one.
				// A property whose element is missing keeps its type default rather than the
				// constant, so ShowDuration stays 0, not 2.
				foreach (XElement element in settingsXmlRoot.Elements())
				{
					//Fade In Duration
					if (element.Name == FadeInDurationKey)
					{
						// A value that cannot be parsed falls back to the default constant. For
						// example, "abc" becomes 200 and "350" stays 350. Parsing uses the invariant
						// culture that Save writes with.
						FadeInDuration = Double.TryParse(element.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tempDouble) ? tempDouble : FadeInDurationDefaultVallue;
					}

					//Fade Out Duration
					else if (element.Name == FadeOutDurationKey)
					{
						FadeOutDuration = Double.TryParse(element.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tempDouble) ? tempDouble : FadeOutDurationDefaultValue;
					}
					//ShowPlaybackStatus
					else if (element.Name == ShowPlaybackStatusKey)
					{
						// Save writes lowercase true and false, and bool.TryParse ignores case, so
						// they read back correctly.
						ShowPlaybackStatus = bool.TryParse(element.Value, out tempBool) ? tempBool : ShowPlaybackStatusDefaultValue;
					}
					else if (element.Name == ShowDurationKey)
					{
						ShowDuration = int.TryParse(element.Value, out tempInt) ? tempInt : ShowDurationDefaultValue;
					}
				}
			}
			else
				SaveDefaultSettings();
		}

		/// <summary>
		/// Applies the defaults to this instance, writes them to disk through a separate unloaded
		/// instance, and returns that Save result.
		/// </summary>
		public bool SaveDefaultSettings()
		{
			Settings defaultConfig = new Settings(false)
			                         	{
			                         		FadeInDuration = FadeInDurationDefaultVallue,
			                         		FadeOutDuration = FadeOutDurationDefaultValue,
			                         		ShowPlaybackStatus = ShowPlaybackStatusDefaultValue,
			                         		ShowDuration = ShowDurationDefaultValue
			                         	};

			FadeInDuration = defaultConfig.FadeInDuration;
			FadeOutDuration = defaultConfig.FadeOutDuration;
			ShowPlaybackStatus = defaultConfig.ShowPlaybackStatus;
			ShowDuration = defaultConfig.ShowDuration;

			return defaultConfig.Save();
		}

		/// <summary>
		/// Overwrites the whole file; any exception, such as an unwritable folder, makes the method
		/// return false instead of propagating.
		/// </summary>
		public bool Save()
		{
			try
			{
				XElement settingsXmlRoot = new XElement(SettingsXmlRootKey);

				settingsXmlRoot.Add(new XElement(FadeInDurationKey, FadeInDuration));
				settingsXmlRoot.Add(new XElement(FadeOutDurationKey, FadeOutDuration));
				settingsXmlRoot.Add(new XElement(ShowPlaybackStatusKey, ShowPlaybackStatus));
				settingsXmlRoot.Add(new XElement(ShowDurationKey, ShowDuration));

				settingsXmlRoot.Save(SettingsFileLocation);

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
