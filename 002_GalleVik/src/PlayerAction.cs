/*
 * Lists the motions a player can be asked to perform, from walking and turning to getups, kicks
 * and dives. Members have no explicit values, so each is numbered by its position from 0 upward,
 * and inserting or reordering members renumbers all that follow.
 */
namespace GalleVik
{
    public enum PlayerAction
    {
        /// <summary>
        /// Idle is 0, so it is also the value of an unset PlayerAction.
        /// </summary>
        Idle,

        WalkTo,
        WalkToFast,

        SideWalkLeft,
        SideWalkRight,

        BackWalk,
        backwalkTo_preserved,

        Turn,
        SmallTurn,
        SmallTurnBP,
        TurnTowardsBall,
        TurnTowardsBall2,

        GetupFromBack,
        GetupFromBelly,

        Stop,
        KickLeft,
        KickLeftLong,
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
        KickRightBack,
        DiveLeft,
        DiveRight,

        CanSwitch,
        DynamicLeftTurnBW,
        DynamicRightTurnBW,
        DynamicLeftTurn,
        DynamicLeftTurnFast,
        CenterSplit,
        DynamicRightTurnFast,
        DynamicRightTurn,
        
        
    }
}
