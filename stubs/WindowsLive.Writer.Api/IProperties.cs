// Stands in for the Writer host's plug-in API: the option store the host keeps for a plug-in.
namespace WindowsLive.Writer.Api
{
	public interface IProperties
	{
		bool GetBoolean(string name, bool defaultValue);
		void SetBoolean(string name, bool value);
	}
}
