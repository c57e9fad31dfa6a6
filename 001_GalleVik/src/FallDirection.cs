/*
 * Which way a player has fallen, with None as the default zero value.
 */
namespace GalleVik
{
	public enum FallDirection
	{
		None,
		Back,
		Belly,
		Right,
		Left
	}
}
