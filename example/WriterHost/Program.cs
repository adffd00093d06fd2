// Plays the Writer host's part, which can't be had here: finds the plug-in by its attributes,
// hands it an option store, and calls EditOptions and CreateContent as the host's menus would.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsLive.Writer.Api;

namespace WriterHost
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Assembly assembly = Assembly.Load("ImFeelingLucky");
			foreach (Type type in assembly.GetTypes())
			{
				WriterPluginAttribute plugin = (WriterPluginAttribute)Attribute.GetCustomAttribute(type, typeof(WriterPluginAttribute));
				if (plugin == null || !typeof(ContentSource).IsAssignableFrom(type))
					continue;
				InsertableContentSourceAttribute insertable = (InsertableContentSourceAttribute)Attribute.GetCustomAttribute(type, typeof(InsertableContentSourceAttribute));
				Console.WriteLine("Plug-in: " + plugin.Name);
				Console.WriteLine("Insert menu: " + insertable.MenuText);
				using (Stream stream = assembly.GetManifestResourceStream(type, plugin.ImagePath))
				using (Image image = Image.FromStream(stream))
				{
					Console.WriteLine("Image: {0}, {1}x{2}", plugin.ImagePath, image.Width, image.Height);
				}

				ContentSource source = (ContentSource)Activator.CreateInstance(type);
				source.Initialize(new MemoryProperties());
				foreach (string arg in args)
				{
					if (arg == "--options" && plugin.HasEditableOptions)
					{
						source.EditOptions(null);
						continue;
					}
					string content = arg;
					DialogResult result = source.CreateContent(null, ref content);
					Console.WriteLine("{0}: {1}", result, content);
				}
			}
		}
	}
}
