/*
 * Four walk directions, with Straight as the default zero value.
 */
namespace GalleVik
{
	public enum WalkDirection
	{
		Straight,
		Backward,
		Right,
		Left
	}
}
