/*
 * Loads Settings from its file beside the program through fresh instances. The tests cover the
 * defaults written for a missing file, a fallback for each value that doesn't parse, and a
 * save-and-load round trip.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace iControl.Tests
{
	public class SettingsTests
	{
		static readonly string FileLocation = Application.StartupPath + "\\iControl.settings";

		/// <summary>
		/// A new instance through the private constructor that DefaultInstance uses, so that it
		/// loads the file again.
		/// </summary>
		static Settings Load()
		{
			// Passing true lets Activator call a non-public parameterless constructor.
			return (Settings)Activator.CreateInstance(typeof(Settings), true);
		}

		[Fact]
		public void MissingFileGetsTheDefaults()
		{
			File.Delete(FileLocation);

			Settings settings = Load();

			Assert.True(File.Exists(FileLocation));
			Assert.Equal(new object[] { 200d, 500d, false }, new object[] { settings.FadeInDuration, settings.FadeOutDuration, settings.ShowPlaybackStatus });
		}

		[Fact]
		public void ValueThatDoesNotParseFallsBackToItsDefault()
		{
			// abc and x don't parse, so the test expects their defaults, 200 and 2, while 350 is
			// kept.
			File.WriteAllText(FileLocation,
				"<Settings><FadeInDurtionMilliseconds>abc</FadeInDurtionMilliseconds><FadeOutDurtionMilliseconds>350</FadeOutDurtionMilliseconds><ShowDurationkey>x</ShowDurationkey></Settings>");

			Settings settings = Load();

			Assert.Equal(new object[] { 200d, 350d, 2 }, new object[] { settings.FadeInDuration, settings.FadeOutDuration, settings.ShowDuration });
		}

		[Fact]
		public void SavedValuesLoadBack()
		{
			Settings settings = Load();
			settings.FadeInDuration = 300;
			settings.FadeOutDuration = 700;
			settings.ShowPlaybackStatus = true;

			Assert.True(settings.Save());
			Settings loaded = Load();

			// ShowDuration is left as loaded, so it is compared with the saving instance's value.
			Assert.Equal(new object[] { 300d, 700d, true, settings.ShowDuration }, new object[] { loaded.FadeInDuration, loaded.FadeOutDuration, loaded.ShowPlaybackStatus, loaded.ShowDuration });
		}
	}
}
