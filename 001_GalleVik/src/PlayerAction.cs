/*
 * Motion commands a player can be given, covering walks, turns, getups, stops, many kicks, dives
 * and other moves, with Idle as the default zero value.
 */
namespace GalleVik
{
	/// <summary>
	/// Members take implicit sequential values, so inserting or reordering one shifts the number of
	/// every later member.
	/// </summary>
	public enum PlayerAction
	{
		Idle,
		WalkTo,
		WalkToFast,
		SideWalkLeft,
		SideWalkRight,
		BackWalk,
		IK,
		backwalkTo_preserved,
		Turn,
		SmallTurn,
		SmallTurnBP,
		TurnTowardsBall,
		TurnTowardsBall2,
		GetupFromBack,
		GetupFromBelly,
		Stop,
		/// <summary>
		/// Kick members come in left and right pairs, but the pairs are not always listed in the
		/// same order.
		/// </summary>
		KickLeft,
		KickLeftLong,
		KickRightLong,
		KickRight,
		RightDeltaKick,
		LeftDeltaKick,
		BackKickRight,
		BackKickLeft,
		SKickLeft,
		SKickRight,
		FPassRight,
		FPassLeft,
		KickLeftForward,
		KickLeftDiagonalRight,
		KickLeftSideRight,
		KickLeftBack,
		KickRightForward,
		KickRightDiagonalLeft,
		KickRightSideLeft,
		KickLeftFromSide,
		KickRightFromSide,
		KickRightBack,
		LongestKickRight,
		LongestKickLeft,
		DiveLeft,
		DiveRight,
		CanSwitch,
		DynamicLeftTurnBW,
		DynamicRightTurnBW,
		DynamicLeftTurn,
		DynamicLeftTurnFast,
		CenterSplit,
		DynamicRightTurnFast,
		DynamicRightTurn
	}
}
