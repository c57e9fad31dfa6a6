/*
 * Pairs a player ID with a distance and provides ascending and descending comparators that can be
 * passed as a Comparison<SortablePlayer>.
 */
using System;

namespace GalleVik
{
    internal class SortablePlayer
    {
        public int playerID;
        public double distance;

        public SortablePlayer(int id, double dist)
        {
            this.playerID = id;
            this.distance = dist;
        }

        /// <summary>
        /// Negates the ascending result: distances 2 and 5 give 1, so 5 sorts first.
        /// </summary>
        public static int CompareIndividualsByDistanceDesc(SortablePlayer p1, SortablePlayer p2)
        {
            return p1.distance.CompareTo(p2.distance) * -1;
        }

        public static int CompareIndividualsByDistanceAsc(SortablePlayer p1, SortablePlayer p2)
        {
            return p1.distance.CompareTo(p2.distance);
        }
    }
}
