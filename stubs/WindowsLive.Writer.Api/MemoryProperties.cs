// Stands in for the option store the Writer host hands to a plug-in: kept in memory for one run.
using System.Collections.Generic;

namespace WindowsLive.Writer.Api
{
	public class MemoryProperties : IProperties
	{
		private Dictionary<string, bool> m_values = new Dictionary<string, bool>();

		public bool GetBoolean(string name, bool defaultValue)
		{
			bool value;
			return m_values.TryGetValue(name, out value) ? value : defaultValue;
		}

		public void SetBoolean(string name, bool value)
		{
			m_values[name] = value;
		}
	}
}
