/*
 * Walking directions; Straight is 0 and so the default value.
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
