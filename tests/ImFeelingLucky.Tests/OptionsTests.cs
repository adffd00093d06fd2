/*
 * Drives the options dialog through EditOptions and checks that Save writes AUTOINSERT,
 * OPENNEWWINDOW and FORMATTING to the store, that later inserts follow them, and that Cancel
 * writes nothing.
 */
using System.Windows.Forms;
using WindowsLive.Writer.Api;
using Xunit;

namespace ImFeelingLucky.Tests
{
	public class OptionsTests
	{
		MemoryProperties m_store = new MemoryProperties();
		FeelingLucky m_plugin = new FeelingLucky();

		public OptionsTests()
		{
			m_plugin.Initialize(m_store);
		}

		/// <summary>
		/// EditOptions returns nothing, so the wrapper hands Person.Drive a None result just to fit
		/// its signature.
		/// </summary>
		void EditOptions(params System.Action<Form>[] steps)
		{
			Person.Drive(() => { m_plugin.EditOptions(null); return DialogResult.None; }, steps);
		}

		static bool Enabled(Form form, string box)
		{
			return Person.Find<CheckBox>(form, box).Enabled;
		}

		[Fact]
		public void SaveWritesAllThreeAndLaterInsertsFollowThem()
		{
			m_store.SetBoolean("AUTOINSERT", false);
			// Each flag starts opposite to its expected value, so a step that never runs makes the
			// test fail.
			bool shownAuto = true, enabledOnOpen = true, enabledTicked = false, enabledUnticked = true;
			EditOptions(form =>
			{
				shownAuto = Person.Find<CheckBox>(form, "chbxAuto").Checked;
				// chbxOpen and chFormatting are enabled only while chbxAuto is ticked; toggling it
				// on, off and on again checks both directions.
				enabledOnOpen = Enabled(form, "chbxOpen") || Enabled(form, "chFormatting");
				Person.Click(form, "chbxAuto");
				enabledTicked = Enabled(form, "chbxOpen") && Enabled(form, "chFormatting");
				Person.Click(form, "chbxAuto");
				enabledUnticked = Enabled(form, "chbxOpen") || Enabled(form, "chFormatting");
				Person.Click(form, "chbxAuto");
				Person.Click(form, "chbxOpen");
				Person.Click(form, "chFormatting");
				Person.Click(form, "btnSave");
			});
			Assert.False(shownAuto);
			Assert.False(enabledOnOpen);
			Assert.True(enabledTicked);
			Assert.False(enabledUnticked);
			Assert.True(m_store.GetBoolean("AUTOINSERT", false));
			Assert.True(m_store.GetBoolean("OPENNEWWINDOW", false));
			Assert.True(m_store.GetBoolean("FORMATTING", false));

			string content = "<b>cat</b>";
			Assert.Equal(DialogResult.OK, m_plugin.CreateContent(null, ref content));
			Assert.Equal("<a href=\"http://www.google.com/search?btnI=I'm Feeling Lucky&q=cat\" target=\"_blank\"><b>cat</b></a>", content);
		}

		[Fact]
		public void CancelWritesNothing()
		{
			EditOptions(form =>
			{
				Person.Click(form, "chbxAuto");
				Person.Click(form, "btnCancel");
			});
			// With true as the fallback, this fails only if a false value was stored for
			// AUTOINSERT.
			Assert.True(m_store.GetBoolean("AUTOINSERT", true));
		}
	}
}
