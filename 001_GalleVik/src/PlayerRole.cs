/*
 * Team roles a player can hold, ending with Unassigned; Attacker is the default zero value.
 */
namespace GalleVik
{
	public enum PlayerRole
	{
		Attacker,
		LeftSupport,
		RightSupport,
		MidSupport,
		LeftMidfield,
		RightMidField,
		LeftDefense,
		RightDefense,
		CenterDefense,
		Goalie,
		LeftForward,
		RightForward,
		Faltoo,
		Unassigned
	}
}
