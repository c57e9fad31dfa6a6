/*
 * Positions a player can take; numbering starts at Goalie = 1, so zero names no member.
 */
namespace GalleVik
{
	public enum DynamicRoles
	{
		Goalie = 1,
		Attacker,
		LeftDefense,
		RightDefense,
		MidDefense,
		LeftMidfield,
		RightMidField,
		LeftSupport,
		RightSupport,
		LeftForward,
		RightForward
	}
}
