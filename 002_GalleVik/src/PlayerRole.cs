/*
 * Team roles, implicitly numbered with Attacker as 0; Unassigned is last, so an unset value reads
 * as Attacker.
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
        Unassigned,        
    }
}
