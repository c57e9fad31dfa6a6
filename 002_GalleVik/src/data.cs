/*
 * Holds shared two-dimensional double arrays as public static fields of a partial class, so any
 * code can read or replace them. None is initialized here, so each stays null until something
 * assigns it.
 */
namespace GalleVik
{
    public static partial class Data
    {
        public static double[,] data_BCKwalk_oneStep;

        public static double[,] data_SideWalkLeft_oneStep;

        public static double[,] data_SideWalkRight_oneStep;

        public static double[,] data_FWDWalk_oneStep;

        public static double[,] dataGetupFromBack;

        public static double[,] dataTurn;

        public static double[,] dataGetupFromBelly;

        public static double[,] dataKick;

        public static double[,] SideStepLeft;

        public static double[,] SideStepRight;

        public static double[,] TurnRight60;
    }
}
