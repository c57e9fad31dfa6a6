using System;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// This class contains data about a particular player on our team that we have seen this step.
    /// </summary>
    public class PlayerSeen
    {
        /// <summary>
        /// The player's number (from 1 to 11, where 1 is the goalkeeper).
        /// </summary>
        public int playerNo;

        /// <summary>
        /// The player's location in polar coordinates.
        /// </summary>
        public Polar polar;

        /// <summary>
        /// The player's Cartesian (x, y) position on the field.
        /// </summary>
        public Vector3 pos;

        /// <summary>
        /// How long ago (in seconds) we last saw this player.
        /// </summary>
        public double lastSeen;

        /// <summary>
        /// The angle (in radians) that this player is oriented towards.
        /// </summary>
        public double orientation;

        /// <summary>
        /// Held as a plain int with no range checked here.
        /// </summary>
        public int state;

        public PlayerAction action;

        // The distance from the ball
        public double distFromBall;

        /// <summary>
        /// Held as a plain int; no range is checked here.
        /// </summary>
        public int role;

        public PlayerSeen()
        {
        }

        /// <summary>
        /// Orders ascending by distFromBall, so a sort puts the teammate nearest the ball first;
        /// both arguments must be non-null.
        /// </summary>
        public static int CompareIndividualsByBallDistance(PlayerSeen p1, PlayerSeen p2)
        {
            return p1.distFromBall.CompareTo(p2.distFromBall);
        }

        public void DisplayALL()
        {

        }

    }
}
