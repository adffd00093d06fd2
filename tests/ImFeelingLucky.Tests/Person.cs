using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImFeelingLucky.Tests
{
	/// <summary>
	/// Drives the plug-in's modal dialogs as a person would: a timer takes one step a tick on the
	/// form on top, while the plug-in's own call waits in ShowDialog.
	/// </summary>
	static class Person
	{
		public static DialogResult Drive(Func<DialogResult> open, params Action<Form>[] steps)
		{
			int next = 0;
			Exception failure = null;
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
					if (top == null)
						return;
					// Each step runs after the tick, so that a dialog it opens doesn't hold up the timer.
					top.BeginInvoke((MethodInvoker)delegate
					{
						try
						{
							if (next == steps.Length)
								throw new InvalidOperationException("\"" + top.Text + "\" is still open");
							steps[next++](top);
						}
						catch (Exception e)
						{
							failure = failure ?? e;
							foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
								form.Close();
						}
					});
				};
				timer.Start();
				DialogResult result = open();
				if (failure != null)
					throw new Exception("A step failed", failure);
				return result;
			}
		}

		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		public static void Type(Form form, string box, string text)
		{
			Find<TextBox>(form, box).Text = text;
		}

		public static void Click(Form form, string name)
		{
			Click(Find<Control>(form, name));
		}

		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}
	}
}
