/*
 * Decides whether the wrapped player should dribble.
 */
using System;

using TinMan;

namespace GalleVik
{
    class Dribble
    {
        Player player;

        public Dribble(Player pl)
        {
            player = pl;
        }

        public bool dribbling(Vector3 MyFocusPointOnOppGP, bool InAttackingOrientation)
        {
            if (player.ballPolar != null)
            {
                // All three checks must pass: ball X above 7.5, focus Y within 1.2 of zero, and
                // attacking orientation. For example, X 8, Y 0.5 and attacking gives true.
                if (player.ballpos.Value.X > 7.5 && Math.Abs(MyFocusPointOnOppGP.Y) < 1.2)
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
