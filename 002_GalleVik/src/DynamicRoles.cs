/*
 * Player roles numbered explicitly from Goalie as 1 to RightForward as 11, with no member at 0, so
 * a default or unset DynamicRoles value matches no named role.
 */
namespace GalleVik
{
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Values that represent Dynamic Roles. </summary>
    ///-------------------------------------------------------------------------------------------------
    public enum DynamicRoles
    {
        Goalie = 1,
        Attacker = 2,
        LeftDefense = 3,
        RightDefense = 4,
        MidDefense = 5,
        LeftMidfield = 6,
        RightMidField = 7,
        LeftSupport = 8,
        RightSupport = 9,
        LeftForward = 10,
        RightForward = 11,
    };
}
