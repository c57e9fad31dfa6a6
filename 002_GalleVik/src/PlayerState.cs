namespace GalleVik
{
    /// <summary>
    /// A player's state as it says it to its teammates (PlayerSeen.state, 4 bits in a message).
    /// Failure is 1: the role costs penalise a teammate in that state.
    /// </summary>
    public enum PlayerState
    {
        Defender,
        Failure,
        Main,
        SupportingLeft,
        SupportingRight
    }
}
