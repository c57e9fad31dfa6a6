/*
 * Names higher-level behaviours such as facing or approaching the ball, blocking, or returning
 * home; values are implicit, so FaceBall is 0 and the default.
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
        Discard
    }
}
