using TinMan;

namespace GalleVik
{
    /// <summary>
    /// This class chooses what the players should do.  In the current version,
    /// it does nothing.
    /// </summary>
    class Strategy
    {
        /// <summary>
        /// Holds no state and makes no decisions as it stands.
        /// </summary>
        public Strategy() 
        { 
        }
    }
}
