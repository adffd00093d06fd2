/*
 * Checks that the attribute's ImagePath names a resource embedded in the plug-in's assembly,
 * looked up under its type's namespace, and that it loads as a 16 by 16 image.
 */
using System;
using System.Drawing;
using System.IO;
using WindowsLive.Writer.Api;
using Xunit;

namespace ImFeelingLucky.Tests
{
	public class RegistrationTests
	{
		[Fact]
		public void ImagePathNamesAnImageEmbeddedBesideThePlugin()
		{
			WriterPluginAttribute plugin = (WriterPluginAttribute)Attribute.GetCustomAttribute(typeof(FeelingLucky), typeof(WriterPluginAttribute));
			using (Stream stream = typeof(FeelingLucky).Assembly.GetManifestResourceStream(typeof(FeelingLucky), plugin.ImagePath))
			using (Image image = Image.FromStream(stream))
			{
				Assert.Equal(new Size(16, 16), image.Size);
			}
		}
	}
}
