/*
 * Two kinds of message, about teammates or opponents; teammateInfo is zero.
 */
namespace GalleVik
{
	public enum MessageType
	{
		teammateInfo,
		opponentInfo
	}
}
