/*
 * Expects CreateContent, with nothing yet stored, to turn the selection straight into a search
 * link with no dialog to drive, and the stored FORMATTING and OPENNEWWINDOW options to change the
 * result.
 */
using System.Windows.Forms;
using WindowsLive.Writer.Api;
using Xunit;

namespace ImFeelingLucky.Tests
{
	public class AutoInsertTests
	{
		[Fact]
		public void SelectionBecomesLuckyLinkFollowingStoredOptions()
		{
			MemoryProperties store = new MemoryProperties();
			FeelingLucky plugin = new FeelingLucky();
			plugin.Initialize(store);
			string content = "<b>cat</b>";
			// With every option at its default, the bold tag is expected to vanish from both the
			// link text and the query.
			Assert.Equal(DialogResult.OK, plugin.CreateContent(null, ref content));
			Assert.Equal("<a href=\"http://www.google.com/search?btnI=I'm Feeling Lucky&q=cat\">cat</a>", content);

			store.SetBoolean("FORMATTING", true);
			store.SetBoolean("OPENNEWWINDOW", true);
			content = "<b>cat</b>";
			Assert.Equal(DialogResult.OK, plugin.CreateContent(null, ref content));
			Assert.Equal("<a href=\"http://www.google.com/search?btnI=I'm Feeling Lucky&q=cat\" target=\"_blank\"><b>cat</b></a>", content);

			// The query is percent-encoded, so "&amp;" becomes & and then %26, a space %20, a
			// quote %22 and # %23, while the link text keeps its markup.
			content = "cats &amp; \"dogs\" #1";
			Assert.Equal(DialogResult.OK, plugin.CreateContent(null, ref content));
			Assert.Equal("<a href=\"http://www.google.com/search?btnI=I'm Feeling Lucky&q=cats%20%26%20%22dogs%22%20%231\" target=\"_blank\">cats &amp; \"dogs\" #1</a>", content);
		}
	}
}
