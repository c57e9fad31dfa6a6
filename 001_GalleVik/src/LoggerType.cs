/*
 * Where log output goes, stored as int: Console is 0 and File is 1.
 */
namespace GalleVik
{
	public enum LoggerType : int
	{
		Console,
		File
	}
}
