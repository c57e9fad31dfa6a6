/*
 * Static geometry helpers over the X and Y parts of vectors, plus column extremes of a 2-D array.
 */
using System;
using TinMan;

namespace GalleVik
{
    static class Utility
    {
        // Basic math functions
        
        public static double getEuclideanDistance(Vector3 p1, Vector3 p2)
        {
            // Euclidean distance between 2 points p1(x1,y1), p2 (x2,y2)
            return (Math.Sqrt(Math.Pow((p2.X - p1.X), 2) + Math.Pow((p2.Y - p1.Y), 2)));
        }

        /// <summary>
        /// Taking Atan of the slope folds opposite directions together: p1 (0,0) and p2 (-1,-1)
        /// give PI/4.
        /// </summary>
        public static double getAngle(Vector3 p1, Vector3 p2)
        {
            // returns angle in radians between -PI/2 and PI/2 between the two points
            return (Math.Atan((p2.Y - p1.Y) / (p2.X - p1.X)));
        }

        /// <summary>
        /// Atan2 keeps the quadrant, so the same points give -3PI/4.
        /// </summary>
        public static double getAngle2(Vector3 p1, Vector3 p2)
        {
            return (Math.Atan2((p2.Y - p1.Y), (p2.X - p1.X)));
        }

        /// <summary>
        /// Offsets pos by distance times the cosine and sine of theta, with Z set to 0. For
        /// example, pos (1,2), distance 2 and theta 0 give (3,2,0).
        /// </summary>
        public static Vector3 PolartoCartesian(Vector3 pos, Polar polar)
        {
            Vector3 result = new Vector3(pos.X + polar.Distance * polar.Theta.Cos, pos.Y + polar.Distance * polar.Theta.Sin, 0);
            return result;
        }

        /// <summary>
        /// The scan starts from -1, so an empty array or a column entirely below -1 returns -1.
        /// </summary>
        public static double Max(double[,] values, int colIndex)
        {
            double max = -1;

            for (int i = 0; i < values.GetLength(0); i++)
            {
                if (values[i, colIndex] > max)
                    max = values[i, colIndex];
            }

            return max;
        }

        /// <summary>
        /// The scan starts from 100000000, which is returned when no row holds a smaller value.
        /// </summary>
        public static double Min(double[,] values, int colIndex)
        {
            double min = 100000000;

            for (int i = 0; i < values.GetLength(0); i++)
            {
                if (values[i, colIndex] < min)
                    min = values[i, colIndex];
            }

            return min;
        }
    }
}
