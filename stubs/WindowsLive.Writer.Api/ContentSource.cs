// Stands in for the Writer host's plug-in API: the base of a plug-in that inserts content.
using System.Windows.Forms;

namespace WindowsLive.Writer.Api
{
	public abstract class ContentSource
	{
		private IProperties m_options;

		/// <summary>
		/// The option store the host handed to Initialize.
		/// </summary>
		protected IProperties Options
		{
			get { return m_options; }
		}

		public virtual void Initialize(IProperties pluginOptions)
		{
			m_options = pluginOptions;
		}

		public virtual void EditOptions(IWin32Window dialogOwner)
		{
		}

		public abstract DialogResult CreateContent(IWin32Window dialogOwner, ref string newContent);
	}
}
