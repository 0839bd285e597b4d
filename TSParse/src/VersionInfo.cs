/*
 * Returns the file version recorded in the version resource of the file that the executing
 * assembly was loaded from.
 */
namespace TS.Parse
{
	using System.Diagnostics;
	using System.Reflection;

	public class VersionInfo
	{
		public static string GetVersion()
		{
			FileVersionInfo info;
			string modulePath;
		
			modulePath = Assembly.GetExecutingAssembly().Location;
			info = FileVersionInfo.GetVersionInfo(modulePath);
			return info.FileVersion;
		}
	}
}
