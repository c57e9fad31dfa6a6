/*
 * Higher-level behaviors a player can pursue, such as approaching, clearing or blocking, with
 * FaceBall as the default zero value.
 */
namespace GalleVik
{
	public enum PlayerBehavior
	{
		FaceBall,
		FaceFront,
		ApproachBall,
		ApproachPoint,
		DribbleTowardsGoal,
		ClearBall,
		ClearBallDefender,
		BlockPath,
		GoBehindBall,
		TakeHomePosition,
		ReturntoField,
		AvoidOwnGoal,
		GotoD,
		BlockGoalGoalie,
		SideWalkGoalie,
		ClearAttackerPath,
		TowardsTargetAvoidObstacle,
		Stop,
		Discard,
		PrepareForKick
	}
}
