/*
 * Decides whether to dribble. It needs a known ball polar reading, the ball beyond X 7.5, a goal
 * focus point within 1.2 of Y zero, and an attacking orientation.
 */
using System;
using TinMan;

namespace GalleVik
{
    class Dribble
    {
        // Player instance
        private Player player;

        public Dribble(Player pl)
        {
            player = pl;
            
        }

        /// <summary>
        /// Returns false once any condition fails; e.g. ball X 8 and focus Y 0.5 but not attacking
        /// gives false.
        /// </summary>
        public bool dribbling(Vector3 MyFocusPointOnOppGP, bool InAttackingOrientation)
        {
                // Are we dribbling?
                    if (player.ballPolar != null)
                    {
                        if (player.ballpos.Value.X > 7.5 && Math.Abs(MyFocusPointOnOppGP.Y) < 1.2) // Check if we are in dribbling area
                        {
                            if (InAttackingOrientation)
                            {
                                return true;
                            }

                        }
                    }
                    return false;
        }
    }
}
