// Stands in for the Writer host's plug-in API: the text under which the host lists a content source in its Insert menu.
using System;

namespace WindowsLive.Writer.Api
{
	[AttributeUsage(AttributeTargets.Class)]
	public class InsertableContentSourceAttribute : Attribute
	{
		public InsertableContentSourceAttribute(string menuText)
		{
			MenuText = menuText;
		}

		public string MenuText { get; private set; }
	}
}
