/*
 * Reads a text and the no-artwork bitmap from the generated resources, checking the text and the
 * image's size.
 */
using System.Drawing;
using iControl.Properties;
using Xunit;

namespace iControl.Tests
{
	public class ResourcesTests
	{
		[Fact]
		public void TextsAndTheNoArtworkImageReadBack()
		{
			Bitmap image = Resources.NoArtworkImage;

			Assert.Equal("Play/Pause", Resources.CommandControl_PlayPause);
			Assert.Equal(new Size(64, 64), image.Size);
		}
	}
}
