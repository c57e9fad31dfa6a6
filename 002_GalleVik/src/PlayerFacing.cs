/*
 * Whether the player faces Front (0, the default) or Back.
 */
namespace GalleVik
{
    public enum PlayerFacing
    {
        Front,
        Back
    }
}
