// Stands in for the Writer host's plug-in API: marks the class the host loads as a plug-in.
using System;

namespace WindowsLive.Writer.Api
{
	[AttributeUsage(AttributeTargets.Class)]
	public class WriterPluginAttribute : Attribute
	{
		public WriterPluginAttribute(string id, string name)
		{
			Id = id;
			Name = name;
		}

		public string Id { get; private set; }
		public string Name { get; private set; }
		public string Description { get; set; }
		public bool HasEditableOptions { get; set; }
		public string PublisherUrl { get; set; }
		public string ImagePath { get; set; }
	}
}
