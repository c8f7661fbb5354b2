/*
 * Checks how the shared KeyMapManager loads its file: a missing file, a saved edit and a file with
 * an entry that doesn't parse. Tests that change the file end with SaveDefaultKeyMaps, so later
 * tests meet the default maps.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace iControl.Tests
{
	public class KeyMapManagerTests
	{
		readonly KeyMapManager m_Manager = KeyMapManager.DefaultInstance;

		[Fact]
		public void MissingFileGetsTheDefaultsWritten()
		{
			File.Delete(KeyMapManager.KeyMapFileLocation);

			m_Manager.Reload();

			Assert.True(File.Exists(KeyMapManager.KeyMapFileLocation));
			Assert.Equal(27, m_Manager.KeyMaps.Count);
			Assert.Equal(ControlCommand.PlayPause, m_Manager.GetCommand(Keys.Home, Keys.Control | Keys.Alt));
		}

		[Fact]
		public void SavedEditedMapReloads()
		{
			m_Manager.SaveDefaultKeyMaps();
			m_Manager.KeyMaps[0].Key = Keys.P;
			m_Manager.SaveToFile();
			// Restored in memory only, so the results after Reload can only come from the file.
			m_Manager.KeyMaps[0].Key = Keys.Home;

			m_Manager.Reload();

			Assert.Equal(ControlCommand.PlayPause, m_Manager.GetCommand(Keys.P, Keys.Control | Keys.Alt));
			Assert.Equal(ControlCommand.None, m_Manager.GetCommand(Keys.Home, Keys.Control | Keys.Alt));
			m_Manager.SaveDefaultKeyMaps();
		}

		[Fact]
		public void FileWithABadEntryLeavesTheLoadedMaps()
		{
			m_Manager.SaveDefaultKeyMaps();
			// The second entry's key isn't a Keys name, so the test expects Reload to keep the
			// maps it had and ignore the file, its good entry included.
			File.WriteAllText(KeyMapManager.KeyMapFileLocation,
				"<KeyMaps><KeyMap Key=\"P\" Modifiers=\"Control\" Command=\"Stop\" /><KeyMap Key=\"NoSuchKey\" Modifiers=\"\" Command=\"Play\" /></KeyMaps>");

			m_Manager.Reload();

			Assert.Equal(27, m_Manager.KeyMaps.Count);
			Assert.Equal(ControlCommand.None, m_Manager.GetCommand(Keys.P, Keys.Control));
			m_Manager.SaveDefaultKeyMaps();
		}
	}
}
