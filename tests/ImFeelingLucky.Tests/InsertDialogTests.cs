/*
 * Drives the insert dialog that CreateContent opens when AUTOINSERT is false, and checks what OK
 * and Cancel write back into the content.
 */
using System.Linq;
using System.Windows.Forms;
using WindowsLive.Writer.Api;
using Xunit;

namespace ImFeelingLucky.Tests
{
	public class InsertDialogTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own plug-in and store.
		/// </summary>
		FeelingLucky m_plugin = new FeelingLucky();

		public InsertDialogTests()
		{
			MemoryProperties store = new MemoryProperties();
			store.SetBoolean("AUTOINSERT", false);
			// Storing AUTOINSERT as false is what makes CreateContent open the dialog for the
			// steps to drive.
			m_plugin.Initialize(store);
		}

		[Fact]
		public void OkInsertsLinkWithEditedSearchInNewWindow()
		{
			string content = "cats";
			string link = null, search = null;
			bool searchEnabled = true, searchEnabledUnticked = false;
			// The search box is disabled while chbxUseLink is ticked; unticking it lets the typed
			// search replace the selection in the query, while the link text stays "cats".
			DialogResult result = Person.Drive(() => m_plugin.CreateContent(null, ref content),
				form =>
				{
					TextBox searchBox = Person.Find<TextBox>(form, "txbxSearch");
					link = Person.Find<TextBox>(form, "txbxLink").Text;
					search = searchBox.Text;
					searchEnabled = searchBox.Enabled;
					Person.Click(form, "chbxUseLink");
					searchEnabledUnticked = searchBox.Enabled;
					Person.Type(form, "txbxSearch", "dogs & cats");
					Person.Click(form, "chbxLink");
					Person.Click(form, "btnOK");
				});
			Assert.Equal("cats", link);
			Assert.Equal("cats", search);
			Assert.False(searchEnabled);
			Assert.True(searchEnabledUnticked);
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("<a href=\"http://www.google.com/search?btnI=I'm Feeling Lucky&q=dogs%20%26%20cats\" target=\"_blank\">cats</a>", content);
		}

		[Fact]
		public void EmptyLinkTextShowsErrorAndCancelKeepsContent()
		{
			string content = "cats";
			string error = null;
			bool stillOpen = false;
			// The second step handles the message box that OK raises on empty link text, and the
			// third finds the dialog still open and cancels it.
			DialogResult result = Person.Drive(() => m_plugin.CreateContent(null, ref content),
				form =>
				{
					Person.Type(form, "txbxLink", "");
					Person.Click(form, "btnOK");
				},
				box =>
				{
					error = box.Text;
					Person.Click(box.Controls.OfType<Button>().Single());
				},
				form =>
				{
					stillOpen = form.Name == "frmFeelingLucky";
					Person.Click(form, "btnCancel");
				});
			Assert.Equal("Big Fat Hairy Error", error);
			Assert.True(stillOpen);
			Assert.Equal(DialogResult.Cancel, result);
			Assert.Equal("cats", content);
		}
	}
}
