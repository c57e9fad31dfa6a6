/*
 * Estimates the agent's field position and heading once per call to localize, from the flags and
 * field lines in a TinMan perceptor state. localize sorts the seen flags into eight slots and
 * solves each of fourteen listed flag pairs that are both seen, as the meeting point of two
 * distance circles around the flags' fixed spots in landmarkLocation. It averages those pair
 * solutions and smooths x and y through a one-dimensional gain filter whose state carries over
 * between calls. When no pair can be solved, it takes one corner flag and a visible line ending at
 * it, places a second reference point along a field edge and trilaterates from the two. Results
 * are read through Position, Orientation, Orientation2 and Facing, while ReSample and
 * PredictionOnePoint work on a small particle array around the current estimate.
 */
using System.Linq;
using TinMan;
using System;
using System.Xml.Serialization;

namespace GalleVik
{
    /// <summary>
    /// Holds one agent's localization state across cycles. The filter fields cs1, cs2, ce1 and ce2
    /// and the fallback fields x1, y1, x2 and y2 carry over from one localize call to the next, so
    /// results depend on the order of the states fed to one instance.
    /// </summary>
    public class Localizer
    {
        /// <summary>
        /// Counts consecutive localize calls in which no flag pair was solved. It goes back to 0 as
        /// soon as one pair succeeds; the line-based fallback does not reset it.
        /// </summary>
        public int FlagNotFoundCounter = 0;
        /// <summary>
        /// Measured distance from the player to the corner flag chosen in the line-based fallback;
        /// the radius of the first trilateration circle near the end of localize.
        /// </summary>
        double land1d;
        /// <summary>
        /// World position, in the right-side frame, of that corner flag, copied from
        /// landmarkLocation; the center of the first circle.
        /// </summary>
        double x1, y1;
        /// <summary>
        /// Measured distance from the player to the far end of the matched line; the radius of the
        /// second trilateration circle.
        /// </summary>
        double land2d;
        /// <summary>
        /// Second reference point, lineLength away from (x1, y1) along one field edge; whether x2
        /// equals x1 or y2 equals y1 decides which trilateration branch runs.
        /// </summary>
        double x2, y2;
        /// <summary>
        /// Endpoints of the line under test, converted from polar distance and angle to
        /// head-relative cartesian; once a match is found, the pair with suffix 1 holds the end
        /// that sits at the flag.
        /// </summary>
        double x2_line, y2_line, x1_line, y1_line;
        /// <summary>
        /// Length of the matched segment from the flag to its far end. The value 1000 means no line
        /// matched this cycle; it gates the later corner blocks and the final filter step.
        /// </summary>
        double lineLength;
        /// <summary>
        /// Head-relative bearing in radians to the far end of the matched line; only its sign is
        /// used, to pick the field edge along which (x2, y2) is placed.
        /// </summary>
        double endPointAngle;
        /// <summary>
        /// distFrmEndPnt is the player's distance to the far end of the matched line and
        /// distFrmEndPnt2 the distance to the end at the flag; both start each fallback at 1000.
        /// </summary>
        double distFrmEndPnt, distFrmEndPnt2;
        /// <summary>
        /// Line-based position from trilateration, negated on the left side before it enters the
        /// filter.
        /// </summary>
        double MyX, MyY;
        /// <summary>
        /// Set when the two trilateration circles do not meet; a true value blocks the filter
        /// update, so MyX and MyY are ignored for that cycle.
        /// </summary>
        bool nullValueFound = false;

        //New opt  Variables
        double pe1 = 1;
        /// <summary>
        /// State of the x filter: ce1 is the current error estimate, and its start at 1 gives a
        /// first gain near 0.91; pe1 is the error before the latest step, cs1 the filtered x
        /// starting at 0, and ps1 the value of cs1 before the latest step.
        /// </summary>
        double ce1 = 1, ps1, cs1;
        double pe2 = 1;
        /// <summary>
        /// Same filter state for y, kept apart from the x filter so each axis settles on its own.
        /// </summary>
        double ce2 = 1, ps2, cs2;
        /// <summary>
        /// input1 and input2 are the per-cycle readings fed to the two filters; kg1 and kg2 are the
        /// gains of the latest step.
        /// </summary>
        double input1, input2, kg1, kg2;


        /// <summary>
        /// Sizes the arrays for eight flag slots and fifty particles. It reads WorldModel.fieldXmax
        /// and fieldYmax once here, so width and length do not follow any later change to them.
        /// </summary>
        public Localizer()
        {
            landmarkData = new double[8, 2];
            landmarkPresent = new bool[8];
            confidenceLevel = 0;
            // particleSize fixes the row count of particles and error; ReSample and
            // PredictionOnePoint loop over exactly this many rows.
            particleSize = 50;
            particles = new double[particleSize, 3];
            error = new double[particleSize];
            // Distance each particle moves per PredictionOnePoint call, along theta_new.
            velocity = 0.02;
            r = new System.Random();
            // width and length span the whole field as twice the positive limits; the flag-pair
            // formulas below are written in these and their halves.
            width = 2 * WorldModel.fieldYmax;
            half_width = width / 2;
            length = 2 * WorldModel.fieldXmax;
            half_length = length / 2;
            // Zeroing the per-pair slots matters because the averaging step sums all fourteen
            // slots; localize repeats this at the start of every call.
            x_new1 = x_new2 = x_new3 = x_new4 = x_new5 = x_new6 = x_new7 = x_new8 = 0;
            y_new1 = y_new2 = y_new3 = y_new4 = y_new5 = y_new6 = y_new7 = y_new8 = 0;
            t_new1 = t_new2 = t_new3 = t_new4 = t_new5 = t_new6 = t_new7 = t_new8 = 0;
            x_new9 = x_new10 = x_new11 = x_new12 = x_new13 = x_new14 = 0;
            y_new9 = y_new10 = y_new11 = y_new12 = y_new13 = y_new14 = 0;
            t_new9 = t_new10 = t_new11 = t_new12 = t_new13 = t_new14 = 0;
            flagCounter = 0;
            zConflict1 = zConflict2 = false;
            mSide = FieldSide.RIGHT;
            previous_theta2 = 0;
            useVelocity = true;
            FlagNotFoundCounter = 0;
            nullValueFound = false;
        }

        /// <summary>
        /// Position of the latest estimate as a Vector3 with z fixed at 0. After a cycle that fed
        /// the filter it is the filtered value, in the frame of the side passed to localize.
        /// </summary>
        public Vector3 Position
        {
            get
            {
                return new Vector3(x_new, y_new, 0);
            }
        }

        //Orientation of the Player in radians

        public double Orientation
        {
            // Returns theta_new without further processing. After localize it is the heading from
            // the last flag pair solved, or from the fallback, minus headAngle. It is not
            // averaged, not shifted into the positive range and not turned for the left side, so
            // it may be negative.
            get
            {
                return theta_new;
            }
        }



        public double Orientation2
        {
            // Returns theta_new2: the heading in radians after the mean over solved pairs, the
            // shift of negative values by one full turn and, on the left side, the turn by pi.
            get
            {
                return theta_new2;
            }
        }

        public PlayerFacing Facing
        {
            // Facing last set by localize; it keeps its old value in cycles where no flag is seen.
            get
            {
                return facing;
            }
        }

        public void PrintString(String str)
        {
        }



        //Input: Perceptor state containing landmarks
       public void localize(PerceptorState state, int counter, PlayerAction currentAction, FieldSide mySide, double headAngle,bool uVelocity)
        {
           // Clearing the presence flags first means a flag missing from this state is never taken
           // from an earlier cycle. landmarkData itself keeps stale numbers, so every use of a
           // slot depends on checking landmarkPresent.
           for (int i = 0; i < landmarkPresent.Length; i++)
           {
               landmarkPresent[i] = false;
           }
           // Cleared for each cycle; only the fallback trilateration sets it again.
           nullValueFound = false;
           try
            {
                useVelocity = uVelocity;
                mSide = mySide;
                //restore default values to variables ;
                for (int i = 0; i < 8; i++)
                {
                    landmarkPresent[i] = false;
                }
                // Stays 0 unless at least one flag pair is solved below, which sets it to 2.
                confidenceLevel = 0;
                x_new1 = x_new2 = x_new3 = x_new4 = x_new5 = x_new6 = x_new7 = x_new8 = 0;
                y_new1 = y_new2 = y_new3 = y_new4 = y_new5 = y_new6 = y_new7 = y_new8 = 0;
                t_new1 = t_new2 = t_new3 = t_new4 = t_new5 = t_new6 = t_new7 = t_new8 = 0;
                x_new9 = x_new10 = x_new11 = x_new12 = x_new13 = x_new14 = 0;
                y_new9 = y_new10 = y_new11 = y_new12 = y_new13 = y_new14 = 0;
                t_new9 = t_new10 = t_new11 = t_new12 = t_new13 = t_new14 = 0;
                // flagCounter counts solved pairs and later divides the sums; it has to start at 0
                // for the averages to be right.
                flagCounter = 0;
                // These record whether any solved heading fell just above 0 or just below a full
                // turn in this cycle.
                zConflict1 = zConflict2 = false;
                //Landmark Initialization
                if (state.LandmarkPositions != null)
                {
                    // Maps each reported landmark to a fixed slot 0 to 7, whose world position is
                    // the matching row of landmarkLocation. A landmark reported twice keeps its
                    // last values, and landmarks not listed here are ignored.
                    foreach (var landmark in state.LandmarkPositions)
                    {
                        //Landmark10L..... It is a flag
                        if (landmark.Landmark == TinMan.Landmark.FLAG_CENTRE_L)
                        {
                            landmarkPresent[0] = true;
                            // Column 0 holds the measured distance and column 1 the horizontal
                            // bearing in radians, both relative to the head.
                            landmarkData[0, 0] = landmark.PolarPosition.Distance;
                            landmarkData[0, 1] = landmark.PolarPosition.Theta.Radians;
                        }
                        //Landmark10R..... It is a flag
                        if (landmark.Landmark == TinMan.Landmark.FLAG_CENTRE_R)
                        {
                            landmarkPresent[1] = true;
                            landmarkData[1, 0] = landmark.PolarPosition.Distance;
                            landmarkData[1, 1] = landmark.PolarPosition.Theta.Radians;
                        }
                        //Landmark20T..... It is a flag
                        if (landmark.Landmark == TinMan.Landmark.FLAG_OPPONENT_TOP_R)
                        {
                            landmarkPresent[2] = true;
                            landmarkData[2, 0] = landmark.PolarPosition.Distance;
                            landmarkData[2, 1] = landmark.PolarPosition.Theta.Radians;
                        }
                        //Landmark20B..... It is a flag
                        if (landmark.Landmark == TinMan.Landmark.FLAG_OPPONENT_BOTTOM_R)
                        {
                            landmarkPresent[3] = true;
                            landmarkData[3, 0] = landmark.PolarPosition.Distance;
                            landmarkData[3, 1] = landmark.PolarPosition.Theta.Radians;
                        }
                        //Landmark10LB..... It is a flag
                        if (landmark.Landmark == TinMan.Landmark.FLAG_PENALTY_L)
                        {
                            landmarkPresent[4] = true;
                            landmarkData[4, 0] = landmark.PolarPosition.Distance;
                            landmarkData[4, 1] = landmark.PolarPosition.Theta.Radians;
                        }
                        //Landmark10RB..... It is a flag
                        if (landmark.Landmark == TinMan.Landmark.FLAG_PENALTY_R)
                        {
                            landmarkPresent[5] = true;
                            landmarkData[5, 0] = landmark.PolarPosition.Distance;
                            landmarkData[5, 1] = landmark.PolarPosition.Theta.Radians;
                        }
                        //Landmark20TB..... It is a flag
                        if (landmark.Landmark == TinMan.Landmark.FLAG_OPPONENT_TOP_L)//changes for the new update
                        {
                            landmarkPresent[6] = true;
                            landmarkData[6, 0] = landmark.PolarPosition.Distance;
                            landmarkData[6, 1] = landmark.PolarPosition.Theta.Radians;
                        }
                        //Landmark20BB..... It is a flag
                        if (landmark.Landmark == TinMan.Landmark.FLAG_OPPONENT_BOTTOM_L)
                        {
                            landmarkPresent[7] = true;
                            landmarkData[7, 0] = landmark.PolarPosition.Distance;
                            landmarkData[7, 1] = landmark.PolarPosition.Theta.Radians;
                        }
                    }
                    // By landmarkLocation, slots 0 to 3 lie at the fieldXmax end and slots 4 to 7
                    // at the fieldXmin end. Seeing any flag of the first group gives Front on the
                    // right side and Back on the left, the second group gives the reverse, and the
                    // first group wins when both are seen.
                    if (landmarkPresent[0] || landmarkPresent[1] || landmarkPresent[2] || landmarkPresent[3])
                    {
                        if (mySide == FieldSide.RIGHT)
                        {
                            facing = PlayerFacing.Front;
                        }
                        else
                        {
                            facing = PlayerFacing.Back;
                        }
                    }
                    else if (landmarkPresent[4] || landmarkPresent[5] || landmarkPresent[6] || landmarkPresent[7])
                    {
                        if (mySide == FieldSide.RIGHT)
                        {
                            facing = PlayerFacing.Back;
                        }
                        else
                        {
                            facing = PlayerFacing.Front;
                        }
                    }
                    // *********************** LANDMARKS INITIALIZED.
                    double prevX = x_new;
                    // prevX and prevY keep the estimate from before this cycle. Each pair block
                    // below overwrites y_new or x_new before its range check, and a failed check
                    // leaves that half-written value behind.
                    double prevY = y_new;
                    flagCounter = 0;

                    // Pair of slot 0 and slot 3: both flags share x = fieldXmax, so subtracting
                    // their circle equations cancels x and leaves a linear equation in y.
                    if (landmarkPresent[0] == true && landmarkPresent[3] == true)
                    {
                        // From d3² - d0² = (y + half_width)² - (y + 1.05)², with slot 3 taken at y
                        // = -half_width and slot 0 at y = -1.05: y = (d3² - d0² - half_width² +
                        // 1.05²) / (width - 2.1), where 1.1025 is 1.05².
                        y_new = Math.Pow(landmarkData[3, 0], 2) - Math.Pow(landmarkData[0, 0], 2) - Math.Pow(half_width, 2) + 1.1025;
                        y_new /= width - 2.1;
                        // temp is the constant term of x² - length·x + temp = 0. This is the slot
                        // 0 circle (x - half_length)² = d0² - (y + 1.05)² expanded, using
                        // 2·half_length = length.
                        double temp = -1 * Math.Pow(landmarkData[0, 0], 2) + Math.Pow(y_new + 1.05, 2) + Math.Pow(half_length, 2);
                        // temp below half_length² makes length² - 4·temp positive, so the square
                        // roots below are real; otherwise this pair is skipped and adds nothing to
                        // the averages.
                        if (temp < Math.Pow(half_length, 2))
                        {
                            // The roots are half_length plus or minus the square root of
                            // half_length² - temp; for example, length 18 and temp 45 give √144 =
                            // 12 and roots 15 and 3.
                            double root1 = (length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            // The root nearer the origin is kept; in the example 3 wins over 15,
                            // which lies beyond x = half_length.
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            // Heading = world direction from the new position to flag 0 minus the
                            // flag's measured bearing; for example, world direction 0.5 and
                            // bearing 0.2 give 0.3 before headAngle is removed.
                            theta_new = Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
                            // Scatters the particles around this pair's position. Each later
                            // solved pair scatters them again, so after all pairs they sit around
                            // the last pair solved, not around the average.
                            ReSample();
                            confidenceLevel = 2;
                            // Each pair writes its own slot so the average below can sum all
                            // fourteen; slots of unsolved pairs stay at the 0 set at the top.
                            x_new1 = x_new;
                            y_new1 = y_new;
                            // Removing the head yaw turns the head-relative heading into the body
                            // heading.
                            theta_new -= headAngle;
                            // A negative heading is moved up by one full turn, so -0.5 becomes
                            // about 5.78; the result goes to theta_new2 while theta_new keeps the
                            // raw value.
                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new1 = theta_new2;
                            // 0.28 and 6.00 mark bands about 0.28 radians wide on each side of the
                            // 0/2π seam; hits in both bands make the plain average unusable later.
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            // Counts this pair as solved; the averages divide by this count.
                            flagCounter += 1;

                        }

                    }
                    // Pair of slot 0 and slot 1, at y = -1.05 and y = 1.05 on the same end: d0² -
                    // d1² = (y + 1.05)² - (y - 1.05)² = 4.2·y, hence the divisor 4.2.
                    if (landmarkPresent[0] == true && landmarkPresent[1] == true)
                    {
                        y_new = Math.Pow(landmarkData[0, 0], 2) - Math.Pow(landmarkData[1, 0], 2);
                        y_new /= 4.2;
                        // Same quadratic in x as the first pair, built from the slot 0 circle.
                        double temp = Math.Pow(y_new + 1.05, 2) + Math.Pow(half_length, 2) - Math.Pow(landmarkData[0, 0], 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }
                            theta_new = Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new2 = x_new;
                            y_new2 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new2 = theta_new2;

                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }

                    // Pair of slot 1 and slot 2: d1² - d2² = (y - 1.05)² - (y - half_width)² =
                    // y·(width - 2.1) + 1.05² - half_width², hence these signs. The x quadratic
                    // uses the slot 1 circle, so it has (y - 1.05)².
                    if (landmarkPresent[1] == true && landmarkPresent[2] == true)
                    {
                        y_new = Math.Pow(landmarkData[1, 0], 2) - Math.Pow(landmarkData[2, 0], 2) + Math.Pow(half_width, 2) - 1.1025;
                        y_new /= (width - 2.1);
                        double temp = Math.Pow(y_new - 1.05, 2) + Math.Pow(half_length, 2) - Math.Pow(landmarkData[1, 0], 2);

                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            // Heading here comes from slot 1, the first flag of this pair.
                            theta_new = Math.Atan2(landmarkLocation[1, 1] - y_new, landmarkLocation[1, 0] - x_new) - landmarkData[1, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new3 = x_new;
                            y_new3 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new3 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }

                    // Pair of slot 4 and slot 7 at the fieldXmin end: same y algebra as the slot 0
                    // and slot 3 pair, but (x + half_length)² turns the x quadratic into x² +
                    // length·x + temp = 0.
                    if (landmarkPresent[4] == true && landmarkPresent[7] == true)
                    {
                        y_new = Math.Pow(landmarkData[7, 0], 2) - Math.Pow(landmarkData[4, 0], 2) - Math.Pow(half_width, 2) + 1.1025;
                        y_new /= width - 2.1;
                        double temp = Math.Pow(y_new + 1.05, 2) + Math.Pow(half_length, 2) - Math.Pow(landmarkData[4, 0], 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            // The roots are -half_length plus or minus the square root; for length
                            // 18 and temp 45 they are -3 and -15, and -3 is kept.
                            double root1 = (-length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (-length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new4 = x_new;
                            y_new4 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new4 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }

                    // Mirror of the slot 0 and slot 1 pair at the fieldXmin end, again with the
                    // roots built on -length.
                    if (landmarkPresent[4] == true && landmarkPresent[5] == true)
                    {
                        y_new = Math.Pow(landmarkData[4, 0], 2) - Math.Pow(landmarkData[5, 0], 2);
                        y_new /= 4.2;
                        double temp = Math.Pow(y_new + 1.05, 2) + Math.Pow(half_length, 2) - Math.Pow(landmarkData[4, 0], 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (-length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (-length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new5 = x_new;
                            y_new5 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new5 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }

                    // Mirror of the slot 1 and slot 2 pair at the fieldXmin end, with the roots
                    // built on -length.
                    if (landmarkPresent[5] == true && landmarkPresent[6] == true)
                    {
                        y_new = Math.Pow(landmarkData[5, 0], 2) - Math.Pow(landmarkData[6, 0], 2) + Math.Pow(half_width, 2) - 1.1025;
                        y_new /= width - 2.1;
                        double temp = Math.Pow(y_new - 1.05, 2) + Math.Pow(half_length, 2) - Math.Pow(landmarkData[5, 0], 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (-length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (-length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[5, 1] - y_new, landmarkLocation[5, 0] - x_new) - landmarkData[5, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new6 = x_new;
                            y_new6 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new6 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }

                    // Slot 2 and slot 6 share y = fieldYmax and sit at opposite ends, so here x is
                    // solved first: d6² - d2² = (x + half_length)² - (x - half_length)² =
                    // 2·length·x.
                    if (landmarkPresent[2] == true && landmarkPresent[6] == true)
                    {
                        x_new = Math.Pow(landmarkData[6, 0], 2) - Math.Pow(landmarkData[2, 0], 2);
                        x_new /= length * 2;
                        // temp is the constant term of y² - width·y + temp = 0 from the slot 2
                        // circle, (y - half_width)² = d2² - (x - half_length)²; temp below
                        // half_width² keeps the roots real.
                        double temp = Math.Pow(x_new - half_length, 2) + Math.Pow(half_width, 2) - Math.Pow(landmarkData[2, 0], 2);
                        if (temp < Math.Pow(half_width, 2))
                        {
                            // The roots are half_width plus or minus the square root of
                            // half_width² - temp, and the one nearer 0 is kept; for example, width
                            // 12 and temp 20 give 10 and 2, so y = 2.
                            double root1 = (width + Math.Sqrt(Math.Pow(width, 2) - 4 * temp)) / 2;
                            double root2 = (width - Math.Sqrt(Math.Pow(width, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                y_new = root1;
                            }
                            else
                            {
                                y_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[2, 1] - y_new, landmarkLocation[2, 0] - x_new) - landmarkData[2, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new7 = x_new;
                            y_new7 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new7 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }

                    // Pair of slot 3 and slot 7 along y = -half_width: same x formula, while the y
                    // quadratic becomes y² + width·y + temp = 0, so the roots use -width.
                    if (landmarkPresent[3] == true && landmarkPresent[7] == true)
                    {
                        x_new = Math.Pow(landmarkData[7, 0], 2) - Math.Pow(landmarkData[3, 0], 2);
                        x_new /= length * 2;
                        double temp = Math.Pow(x_new - half_length, 2) + Math.Pow(half_width, 2) - Math.Pow(landmarkData[3, 0], 2);
                        if (temp < Math.Pow(half_width, 2))
                        {
                            double root1 = (-width + Math.Sqrt(Math.Pow(width, 2) - 4 * temp)) / 2;
                            double root2 = (-width - Math.Sqrt(Math.Pow(width, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                y_new = root1;
                            }
                            else
                            {
                                y_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[3, 1] - y_new, landmarkLocation[3, 0] - x_new) - landmarkData[3, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new8 = x_new;
                            y_new8 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new8 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }
                    //updated for new rules

                    if (landmarkPresent[0] == true && landmarkPresent[2] == true)
                    {
                        // Pair of slot 0 and slot 2, with the flags on opposite sides of y = 0:
                        // d0² - d2² = (y + 1.05)² - (y - half_width)² = y·(width + 2.1) + 1.05² -
                        // half_width². That is why the divisor is width + 2.1 here.
                        y_new = Math.Pow(landmarkData[0, 0], 2) - Math.Pow(landmarkData[2, 0], 2) + Math.Pow(half_width, 2) - 1.1025;
                        y_new /= width + 2.1;
                        double temp = -1 * Math.Pow(landmarkData[0, 0], 2) + Math.Pow(y_new + 1.05, 2) + Math.Pow(half_length, 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new9 = x_new;
                            y_new9 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new9 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }
                    // Pair of slot 1 and slot 3: d3² - d1² = (y + half_width)² - (y - 1.05)² =
                    // y·(width + 2.1) + half_width² - 1.05²; the x quadratic uses the slot 1
                    // circle.
                    if (landmarkPresent[1] == true && landmarkPresent[3] == true)
                    {
                        y_new = Math.Pow(landmarkData[3, 0], 2) - Math.Pow(landmarkData[1, 0], 2) - Math.Pow(half_width, 2) + 1.1025;
                        y_new /= width + 2.1;
                        double temp = -1 * Math.Pow(landmarkData[1, 0], 2) + Math.Pow(y_new - 1.05, 2) + Math.Pow(half_length, 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[1, 1] - y_new, landmarkLocation[1, 0] - x_new) - landmarkData[1, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new10 = x_new;
                            y_new10 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new10 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }
                    // Pair of slot 2 and slot 3 at the two side corners of one end: d3² - d2² = (y
                    // + half_width)² - (y - half_width)² = 2·width·y; the x quadratic comes from
                    // the slot 2 circle.
                    if (landmarkPresent[2] == true && landmarkPresent[3] == true)
                    {
                        y_new = Math.Pow(landmarkData[3, 0], 2) - Math.Pow(landmarkData[2, 0], 2);
                        y_new /= width * 2;
                        double temp = -1 * Math.Pow(landmarkData[2, 0], 2) + Math.Pow(y_new - half_width, 2) + Math.Pow(half_length, 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[2, 1] - y_new, landmarkLocation[2, 0] - x_new) - landmarkData[2, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new11 = x_new;
                            y_new11 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new11 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }
                    // Mirror of the slot 0 and slot 2 pair at the fieldXmin end, with the roots
                    // built on -length.
                    if (landmarkPresent[4] == true && landmarkPresent[6] == true)
                    {
                        y_new = Math.Pow(landmarkData[4, 0], 2) - Math.Pow(landmarkData[6, 0], 2) + Math.Pow(half_width, 2) - 1.1025;
                        y_new /= width + 2.1;
                        double temp = -1 * Math.Pow(landmarkData[4, 0], 2) + Math.Pow(y_new + 1.05, 2) + Math.Pow(half_length, 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (-length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (-length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new12 = x_new;
                            y_new12 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new12 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }
                    // Mirror of the slot 1 and slot 3 pair at the fieldXmin end, with the roots
                    // built on -length.
                    if (landmarkPresent[5] == true && landmarkPresent[7] == true)
                    {
                        y_new = Math.Pow(landmarkData[7, 0], 2) - Math.Pow(landmarkData[5, 0], 2) - Math.Pow(half_width, 2) + 1.1025;
                        y_new /= width + 2.1;
                        double temp = -1 * Math.Pow(landmarkData[5, 0], 2) + Math.Pow(y_new - 1.05, 2) + Math.Pow(half_length, 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (-length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (-length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[5, 1] - y_new, landmarkLocation[5, 0] - x_new) - landmarkData[5, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new13 = x_new;
                            y_new13 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new13 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }
                    // Mirror of the slot 2 and slot 3 pair at the fieldXmin end, with the roots
                    // built on -length.
                    if (landmarkPresent[6] == true && landmarkPresent[7] == true)
                    {
                        y_new = Math.Pow(landmarkData[7, 0], 2) - Math.Pow(landmarkData[6, 0], 2);
                        y_new /= width * 2;
                        double temp = -1 * Math.Pow(landmarkData[6, 0], 2) + Math.Pow(y_new - half_width, 2) + Math.Pow(half_length, 2);
                        if (temp < Math.Pow(half_length, 2))
                        {
                            double root1 = (-length + Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            double root2 = (-length - Math.Sqrt(Math.Pow(length, 2) - 4 * temp)) / 2;
                            if (Math.Abs(root1) < Math.Abs(root2))
                            {
                                x_new = root1;
                            }
                            else
                            {
                                x_new = root2;
                            }

                            theta_new = Math.Atan2(landmarkLocation[6, 1] - y_new, landmarkLocation[6, 0] - x_new) - landmarkData[6, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new14 = x_new;
                            y_new14 = y_new;
                            theta_new -= headAngle;

                            if (theta_new < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new;
                            }
                            else
                            {
                                theta_new2 = theta_new;
                            }
                            t_new14 = theta_new2;
                            if (theta_new2 < 0.28)
                            {
                                zConflict1 = true;
                            }
                            else if (theta_new2 > 6.00)
                            {
                                zConflict2 = true;
                            }
                            flagCounter += 1;
                        }

                    }

                    // When at least one pair was solved, the averaged pair positions feed the
                    // filters; otherwise the previous estimate is restored.
                    if (flagCounter > 0)
                    {
                        // Any solved pair ends a run of flagless cycles.
                        FlagNotFoundCounter = 0;

                        // Unsolved slots are 0, so the sum over all fourteen equals the sum of the
                        // solved ones; for example, two pairs giving x of 3.0 and 3.4 average to
                        // 6.4 / 2 = 3.2.
                        input1 = (x_new1 + x_new2 + x_new3 + x_new4 + x_new5 + x_new6 + x_new7 + x_new8 + x_new9 + x_new10 + x_new11 + x_new12 + x_new13 + x_new14) / flagCounter;
                        input2 = (y_new1 + y_new2 + y_new3 + y_new4 + y_new5 + y_new6 + y_new7 + y_new8 + y_new9 + y_new10 + y_new11 + y_new12 + y_new13 + y_new14) / flagCounter;

                        // Calculating theta_new*** where zConflict needs to be calculated first****
                        if (zConflict1 == true && zConflict2 == true)
                        {
                            // Headings on both sides of the seam would average to a wrong
                            // direction: 0.1 and 6.2 give 3.15, pointing the opposite way. So the
                            // heading is set to 0 instead.
                            theta_new2 = 0;
                        }
                        else
                        {
                            // Plain mean of the solved headings, using the same zero-filled slots
                            // as the position average.
                            theta_new2 = (t_new1 + t_new2 + t_new3 + t_new4 + t_new5 + t_new6 + t_new7 + t_new8 + t_new9 + t_new10 + t_new11 + t_new12 + t_new13 + t_new14) / flagCounter;
                        }

                        //CALCULATIONS ARE IN SIDE A WORLD
                        // FOR SIDE B THE FORMULAE HAVE TO BE CHANGED, CONSIDERING THAT RECEIVE ARE COMING IN SIDE A WORLD...
                        if (mySide == FieldSide.LEFT)
                        {
                            // Negating both coordinates and turning the heading by pi maps the
                            // right-side result into the left side's frame. For example, (3.2,
                            // -1.0) with heading 0.5 becomes (-3.2, 1.0) with heading 0.5 - pi +
                            // 2pi, about 3.64.
                            input1 = -1 * input1;
                            input2 = -1 * input2;
                            theta_new2 -= Math.PI;
                            if (theta_new2 < 0)
                            {
                                theta_new2 = 2 * Math.PI + theta_new2;
                            }
                        }


                        //OPTIMAL ESTIMATOR
                        if (ce1 < 0.03)
                        {
                            // Keeps the error estimate from shrinking toward zero: once it drops
                            // below 0.03 it is raised to 0.09. This keeps the gain above about
                            // 0.23, so the filter goes on following new readings.
                            ce1 = .09;
                        }
                        ps1 = cs1;
                        pe1 = ce1;
                        // Gain = error / (error + 0.0965). Starting from ce1 = 1, the gains run
                        // about 0.91, 0.48, 0.32 and 0.24, and then the reset above brings them
                        // back near 0.48.
                        kg1 = ce1 / (ce1 + 0.0965 /*SensorNoise*/);
                        // The new estimate moves from the previous one toward the reading by the
                        // gain; for example, previous 0, reading 4 and gain 0.91 give about 3.65.
                        cs1 = ps1 + kg1 * (input1 - ps1);
                        // The error shrinks by the factor (1 - gain): 1 becomes about 0.088, then
                        // 0.046, 0.031 and 0.024, which the reset raises to 0.09 on the next call.
                        ce1 = (1 - kg1) * pe1;

                        if (ce2 < 0.03)
                        {
                            ce2 = .09;
                        }
                        // Same step for y, with its own state, so the two axes can carry different
                        // gains.
                        ps2 = cs2;
                        pe2 = ce2;
                        kg2 = ce2 / (ce2 + 0.0965 /*SensorNoise*/);
                        cs2 = ps2 + kg2 * (input2 - ps2);
                        ce2 = (1 - kg2) * pe2;
                        // x_new and y_new now hold the filtered values in the frame of mySide.
                        x_new = cs1;
                        y_new = cs2;
                    }
                    else
                    {
                        FlagNotFoundCounter++;  // counter to maintain how may sucessive cycle of no flags return
                        // Nothing was solved, so the pair blocks' partial writes to x_new and
                        // y_new are undone; the headings keep their values from the previous cycle
                        // unless the fallback below changes them.
                        x_new = prevX;
                        y_new = prevY;
                    }

                    // True only when the state reports at least one field line.
                    bool usingVisibleLines = false;
                    if (state.VisibleLines != null)
                    {
                        if (state.VisibleLines.Count() > 0)
                        {
                            usingVisibleLines = true;
                        }
                    }
                    // True when any of the four corner-type flags for slots 2, 3, 6 and 7 is in
                    // the state; the fallback needs one of them as the known end of a line.
                    bool usingLandmarkPositions = false;
                    if (state.LandmarkPositions != null)
                    {
                        foreach (var landmarkDouble in state.LandmarkPositions)
                        {
                            if (landmarkDouble.Landmark == TinMan.Landmark.FLAG_OPPONENT_BOTTOM_L || landmarkDouble.Landmark
                            == TinMan.Landmark.FLAG_OPPONENT_TOP_L || landmarkDouble.Landmark == TinMan.Landmark.FLAG_OPPONENT_BOTTOM_R ||
                            landmarkDouble.Landmark == TinMan.Landmark.FLAG_OPPONENT_TOP_R)
                            {
                                usingLandmarkPositions = true;
                                break;
                            }
                        }
                    }
                    // 1000 means no match yet for the length and both distances; the corner blocks
                    // and the final filter check test against ranges that exclude it.
                    lineLength = distFrmEndPnt = distFrmEndPnt2 = 1000;

                    if (flagCounter == 0) //do not calculate if localized
                    {
                        // The fallback runs only when no flag pair was solved, some line is
                        // visible and a corner flag is seen.
                        if (usingVisibleLines)
                        {
                            if (usingLandmarkPositions)
                            {
                                #region FlagCenterL
                                // Corner slot 2 at (fieldXmax, fieldYmax): finds a visible line
                                // with one end on this flag, then places a second reference point
                                // along a field edge.
                                if (landmarkPresent[2] == true)
                                    {
                                        // The flag's known world spot becomes the center of the
                                        // first trilateration circle.
                                        x1 = landmarkLocation[2, 0];
                                        y1 = landmarkLocation[2, 1];
                                        // The flag's position relative to the head in cartesian
                                        // form, a from the cosine and c from the sine of its
                                        // bearing times its distance, so it can be compared with
                                        // the line endpoints.
                                        double a = landmarkData[2, 0] * Math.Cos(landmarkData[2, 1]);
                                        double c = landmarkData[2, 0] * Math.Sin(landmarkData[2, 1]);

                                        foreach (var line in state.VisibleLines)
                                        {
                                            // Converts both line endpoints to head-relative
                                            // cartesian in the same way.
                                            x1_line = line.End1.Distance * Math.Cos(line.End1.Theta.Radians);
                                            y1_line = line.End1.Distance * Math.Sin(line.End1.Theta.Radians);
                                            x2_line = line.End2.Distance * Math.Cos(line.End2.Theta.Radians);
                                            y2_line = line.End2.Distance * Math.Sin(line.End2.Theta.Radians);
                                            // Collinearity test: for a point on the line through
                                            // both endpoints, the two ratios give the same
                                            // parameter t. For example, endpoints (1, 1) and (3,
                                            // 5) with the flag at (2, 3) give 0.5 and 0.5. A line
                                            // whose two values differ by 0.25 or more is passed
                                            // over.
                                            if (Math.Abs((a - x1_line) / (x2_line - x1_line) - (c - y1_line) / (y2_line - y1_line)) < 0.25)
                                            {
                                                // End1 lies at the flag when its distance is within
                                                // 0.25 of the flag's distance; End2 is then the far
                                                // end.
                                                if (Math.Abs(line.End1.Distance - landmarkData[2, 0]) < 0.25)
                                                {
                                                    // Head-frame distance from the flag to the far end,
                                                    // that is, the length of the seen segment.
                                                    double dist_calculated = Math.Sqrt(Math.Pow(a - x2_line, 2) + Math.Pow(c - y2_line, 2));
                                                    double dist = line.End2.Distance;
                                                    // Normal case: a segment between 0.5 and 17 long
                                                    // whose far end is nearer than 17; the first such
                                                    // line wins through the break.
                                                    if (dist_calculated < 17 && dist_calculated > 0.5 && dist < 17)
                                                    {
                                                        distFrmEndPnt = dist;
                                                        distFrmEndPnt2 = line.End1.Distance;
                                                        endPointAngle = line.End2.Theta.Radians;
                                                        lineLength = dist_calculated;
                                                        break;
                                                    }
                                                    else if (dist >= 13)
                                                    {
                                                        // Far case: both ends at 13 or more away; any
                                                        // segment longer than 0.5 is accepted, with no upper
                                                        // limit on its length.
                                                        if (line.End1.Distance >= 13)
                                                        {
                                                            if (dist_calculated > 0.5)
                                                            {
                                                                distFrmEndPnt = dist;
                                                                distFrmEndPnt2 = line.End1.Distance;
                                                                endPointAngle = line.End2.Theta.Radians;
                                                                lineLength = dist_calculated;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                }
                                                else if (Math.Abs(line.End2.Distance - landmarkData[2, 0]) < 0.25)
                                                {
                                                    // End2 is at the flag: the endpoints are swapped so
                                                    // x1_line and y1_line again hold the flag end, and
                                                    // the same two cases follow with End1 as the far
                                                    // end.
                                                    x1_line = line.End2.Distance * Math.Cos(line.End2.Theta.Radians);
                                                    y1_line = line.End2.Distance * Math.Sin(line.End2.Theta.Radians);
                                                    x2_line = line.End1.Distance * Math.Cos(line.End1.Theta.Radians);
                                                    y2_line = line.End1.Distance * Math.Sin(line.End1.Theta.Radians);
                                                    double dist_calculated = Math.Sqrt(Math.Pow(a - x2_line, 2) + Math.Pow(c - y2_line, 2));
                                                    double dist = line.End1.Distance;
                                                    if (dist_calculated < 17 && dist_calculated > 0.5 && dist < 17)
                                                    {
                                                        distFrmEndPnt = dist;
                                                        distFrmEndPnt2 = line.End2.Distance;
                                                        endPointAngle = line.End1.Theta.Radians;
                                                        lineLength = dist_calculated;
                                                        break;
                                                    }
                                                    else if (dist >= 13)
                                                    {
                                                        if (line.End2.Distance >= 13)
                                                        {
                                                            if (dist_calculated > 0.5)
                                                            {
                                                                distFrmEndPnt = dist;
                                                                distFrmEndPnt2 = line.End2.Distance;
                                                                endPointAngle = line.End1.Theta.Radians;
                                                                lineLength = dist_calculated;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }//closes if mod End1.Distance==land1d
                                            }//close if mod < 0.25

                                        }// close visible line

                                        // Normal-case placement. A far-case match of length 17 or
                                        // more still gets a reference point from the else branch,
                                        // but the filter step at the end ignores it because it
                                        // also requires lineLength under 17.
                                        if (lineLength < 17 && lineLength > 0.5 && distFrmEndPnt < 17)
                                        {
                                            // The sign of the far end's bearing picks the edge:
                                            // for this corner a negative bearing puts the second
                                            // point lineLength lower in y, and otherwise
                                            // lineLength lower in x.
                                            if (endPointAngle < 0)
                                            {
                                                y2 = y1 - lineLength;
                                                x2 = x1;
                                            }
                                            else
                                            {
                                                x2 = x1 - lineLength;
                                                y2 = y1;
                                            }
                                            // Radii for trilateration: the distance to the flag
                                            // and the distance to the far end of the line.
                                            land1d = landmarkData[2, 0];
                                            land2d = distFrmEndPnt;
                                        }
                                        else if (distFrmEndPnt >= 13 && distFrmEndPnt2 >= 13 && lineLength > 0.5)
                                        {
                                            // Far-case placement uses the same edge rule as the
                                            // normal case.
                                            if (endPointAngle < 0)
                                            {
                                                y2 = y1 - lineLength;
                                                x2 = x1;
                                            }
                                            else
                                            {
                                                x2 = x1 - lineLength;
                                                y2 = y1;
                                            }
                                            land1d = landmarkData[2, 0];
                                            land2d = distFrmEndPnt;
                                        }
                                    }
                                #endregion
                                #region FlagCenterR
                            
                                // Each later corner block runs only while lineLength still holds
                                // its sentinel, so when several corners are visible, the first one
                                // that matched a line wins.
                                if (landmarkPresent[3] == true && lineLength == 1000)
                                    {
                                        // Corner slot 3 at (fieldXmax, fieldYmin): same line
                                        // matching as slot 2; only the edge rule for the second
                                        // point differs.
                                        x1 = landmarkLocation[3, 0];
                                        y1 = landmarkLocation[3, 1];
                                        double a = landmarkData[3, 0] * Math.Cos(landmarkData[3, 1]);
                                        double c = landmarkData[3, 0] * Math.Sin(landmarkData[3, 1]);

                                        foreach (var line in state.VisibleLines)
                                        {
                                            x1_line = line.End1.Distance * Math.Cos(line.End1.Theta.Radians);
                                            y1_line = line.End1.Distance * Math.Sin(line.End1.Theta.Radians);
                                            x2_line = line.End2.Distance * Math.Cos(line.End2.Theta.Radians);
                                            y2_line = line.End2.Distance * Math.Sin(line.End2.Theta.Radians);
                                            if (Math.Abs((a - x1_line) / (x2_line - x1_line) - (c - y1_line) / (y2_line - y1_line)) < 0.25)
                                            {
                                                if (Math.Abs(line.End1.Distance - landmarkData[3, 0]) < 0.25)
                                                {
                                                    double dist_calculated = Math.Sqrt(Math.Pow(a - x2_line, 2) + Math.Pow(c - y2_line, 2));
                                                    double dist = line.End2.Distance;
                                                    if (dist_calculated < 17 && dist_calculated > 0.5 && dist < 17)
                                                    {
                                                        distFrmEndPnt = dist;
                                                        endPointAngle = line.End2.Theta.Radians;
                                                        distFrmEndPnt2 = line.End1.Distance;
                                                        lineLength = dist_calculated;
                                                        break;
                                                    }
                                                    else if (dist >= 13)
                                                    {
                                                        if (line.End1.Distance >= 13)
                                                        {
                                                            if (dist_calculated > 0.5)
                                                            {
                                                                distFrmEndPnt = dist;
                                                                endPointAngle = line.End2.Theta.Radians;
                                                                distFrmEndPnt2 = line.End1.Distance;
                                                                lineLength = dist_calculated;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                }
                                                else if (Math.Abs(line.End2.Distance - landmarkData[3, 0]) < 0.25)
                                                {
                                                    x1_line = line.End2.Distance * Math.Cos(line.End2.Theta.Radians);
                                                    y1_line = line.End2.Distance * Math.Sin(line.End2.Theta.Radians);
                                                    x2_line = line.End1.Distance * Math.Cos(line.End1.Theta.Radians);
                                                    y2_line = line.End1.Distance * Math.Sin(line.End1.Theta.Radians);
                                                    double dist_calculated = Math.Sqrt(Math.Pow(a - x2_line, 2) + Math.Pow(c - y2_line, 2));
                                                    double dist = line.End1.Distance;
                                                    if (dist_calculated < 17 && dist_calculated > 0.5 && dist < 17)
                                                    {
                                                        distFrmEndPnt = dist;
                                                        endPointAngle = line.End1.Theta.Radians;
                                                        distFrmEndPnt2 = line.End2.Distance;
                                                        lineLength = dist_calculated;
                                                        break;
                                                    }
                                                    else if (dist >= 13)
                                                    {
                                                        if (line.End1.Distance >= 13)
                                                        {
                                                            if (dist_calculated > 0.5)
                                                            {
                                                                distFrmEndPnt = dist;
                                                                endPointAngle = line.End1.Theta.Radians;
                                                                distFrmEndPnt2 = line.End2.Distance;
                                                                lineLength = dist_calculated;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }//closes if mod End1.Distance==land1d
                                            }//close if mod < 0.25

                                        }// close visible line

                                        if (lineLength < 17 && lineLength > 0.5 && distFrmEndPnt < 17)
                                        {
                                            // For this corner a negative bearing moves the second
                                            // point lineLength lower in x, and otherwise
                                            // lineLength higher in y.
                                            if (endPointAngle < 0)
                                            {
                                                x2 = x1 - lineLength;
                                                y2 = y1;
                                            }
                                            else
                                            {
                                                y2 = y1 + lineLength;
                                                x2 = x1;
                                            }
                                            land1d = landmarkData[3, 0];
                                            land2d = distFrmEndPnt;
                                        }
                                        else if (distFrmEndPnt >= 13 && distFrmEndPnt2 >= 13 && lineLength > 0.5)
                                        {
                                            if (endPointAngle < 0)
                                            {
                                                x2 = x1 - lineLength;
                                                y2 = y1;
                                            }
                                            else
                                            {
                                                y2 = y1 + lineLength;
                                                x2 = x1;
                                            }
                                            land1d = landmarkData[3, 0];
                                            land2d = distFrmEndPnt;
                                        }
                                    }
                                #endregion
                                #region FlagOpponentTopR
                            
                                // Corner slot 6 at (fieldXmin, fieldYmax), with the same line
                                // matching.
                                if (landmarkPresent[6] == true && lineLength == 1000)
                                    {
                                        x1 = landmarkLocation[6, 0];
                                        y1 = landmarkLocation[6, 1];
                                        double a = landmarkData[6, 0] * Math.Cos(landmarkData[6, 1]);
                                        double c = landmarkData[6, 0] * Math.Sin(landmarkData[6, 1]);

                                        foreach (var line in state.VisibleLines)
                                        {
                                            x1_line = line.End1.Distance * Math.Cos(line.End1.Theta.Radians);
                                            y1_line = line.End1.Distance * Math.Sin(line.End1.Theta.Radians);
                                            x2_line = line.End2.Distance * Math.Cos(line.End2.Theta.Radians);
                                            y2_line = line.End2.Distance * Math.Sin(line.End2.Theta.Radians);
                                            if (Math.Abs((a - x1_line) / (x2_line - x1_line) - (c - y1_line) / (y2_line - y1_line)) < 0.25)
                                            {
                                                if (Math.Abs(line.End1.Distance - landmarkData[6, 0]) < 0.25)
                                                {
                                                    double dist_calculated = Math.Sqrt(Math.Pow(a - x2_line, 2) + Math.Pow(c - y2_line, 2));
                                                    double dist = line.End2.Distance;
                                                    if (dist_calculated < 17 && dist_calculated > 0.5 && dist < 17)
                                                    {
                                                        distFrmEndPnt = dist;
                                                        endPointAngle = line.End2.Theta.Radians;
                                                        distFrmEndPnt2 = line.End1.Distance;
                                                        lineLength = dist_calculated;
                                                        break;
                                                    }
                                                    else if (dist >= 13)
                                                    {
                                                        if (line.End1.Distance >= 13)
                                                        {
                                                            if (dist_calculated > 0.5)
                                                            {
                                                                distFrmEndPnt = dist;
                                                                endPointAngle = line.End2.Theta.Radians;
                                                                distFrmEndPnt2 = line.End1.Distance;
                                                                lineLength = dist_calculated;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                }
                                                else if (Math.Abs(line.End2.Distance - landmarkData[6, 0]) < 0.25)
                                                {
                                                    x1_line = line.End2.Distance * Math.Cos(line.End2.Theta.Radians);
                                                    y1_line = line.End2.Distance * Math.Sin(line.End2.Theta.Radians);
                                                    x2_line = line.End1.Distance * Math.Cos(line.End1.Theta.Radians);
                                                    y2_line = line.End1.Distance * Math.Sin(line.End1.Theta.Radians);
                                                    double dist_calculated = Math.Sqrt(Math.Pow(a - x2_line, 2) + Math.Pow(c - y2_line, 2));
                                                    double dist = line.End1.Distance;
                                                    if (dist_calculated < 17 && dist_calculated > 0.5 && dist < 17)
                                                    {
                                                        distFrmEndPnt = dist;
                                                        endPointAngle = line.End1.Theta.Radians;
                                                        distFrmEndPnt2 = line.End2.Distance;
                                                        lineLength = dist_calculated;
                                                        break;
                                                    }
                                                    else if (dist >= 13)
                                                    {
                                                        if (line.End2.Distance >= 13)
                                                        {
                                                            if (dist_calculated > 0.5)
                                                            {
                                                                distFrmEndPnt = dist;
                                                                endPointAngle = line.End1.Theta.Radians;
                                                                distFrmEndPnt2 = line.End2.Distance;
                                                                lineLength = dist_calculated;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }//closes if mod End1.Distance==land1d
                                            }//close if mod < 0.25

                                        }// close visible line
                                        if (lineLength < 17 && lineLength > 0.5 && distFrmEndPnt < 17)
                                        {
                                            // For this corner a negative bearing moves the second
                                            // point lineLength higher in x, and otherwise
                                            // lineLength lower in y.
                                            if (endPointAngle < 0)
                                            {
                                                x2 = x1 + lineLength;
                                                y2 = y1;
                                            }
                                            else
                                            {
                                                y2 = y1 - lineLength;
                                                x2 = x1;
                                            }
                                            land1d = landmarkData[6, 0];
                                            land2d = distFrmEndPnt;
                                        }
                                        else if (distFrmEndPnt >= 13 && distFrmEndPnt2 >= 13 && lineLength > 0.5)
                                        {
                                            if (endPointAngle < 0)
                                            {
                                                x2 = x1 + lineLength;
                                                y2 = y1;
                                            }
                                            else
                                            {
                                                y2 = y1 - lineLength;
                                                x2 = x1;
                                            }
                                            land1d = landmarkData[6, 0];
                                            land2d = distFrmEndPnt;
                                        }
                                    }

                                #endregion
                                #region FlagOpponentBottomR
                    
                                // Corner slot 7 at (fieldXmin, fieldYmin), the last corner tried.
                                if (landmarkPresent[7] == true && lineLength == 1000)
                                    {
                                        x1 = landmarkLocation[7, 0];
                                        y1 = landmarkLocation[7, 1];
                                        double a = landmarkData[7, 0] * Math.Cos(landmarkData[7, 1]);
                                        double c = landmarkData[7, 0] * Math.Sin(landmarkData[7, 1]);

                                        foreach (var line in state.VisibleLines)
                                        {
                                            x1_line = line.End1.Distance * Math.Cos(line.End1.Theta.Radians);
                                            y1_line = line.End1.Distance * Math.Sin(line.End1.Theta.Radians);
                                            x2_line = line.End2.Distance * Math.Cos(line.End2.Theta.Radians);
                                            y2_line = line.End2.Distance * Math.Sin(line.End2.Theta.Radians);
                                            if (Math.Abs((a - x1_line) / (x2_line - x1_line) - (c - y1_line) / (y2_line - y1_line)) < 0.25)
                                            {
                                                if (Math.Abs(line.End1.Distance - landmarkData[7, 0]) < 0.25)
                                                {
                                                    double dist_calculated = Math.Sqrt(Math.Pow(a - x2_line, 2) + Math.Pow(c - y2_line, 2));
                                                    double dist = line.End2.Distance;
                                                    if (dist_calculated < 17 && dist_calculated > 0.5 && dist < 17)
                                                    {
                                                        distFrmEndPnt = dist;
                                                        endPointAngle = line.End2.Theta.Radians;
                                                        distFrmEndPnt2 = line.End1.Distance;
                                                        lineLength = dist_calculated;
                                                        break;
                                                    }
                                                    else if (dist >= 13)
                                                    {
                                                        if (line.End1.Distance >= 13)
                                                        {
                                                            if (dist_calculated > 0.5)
                                                            {
                                                                distFrmEndPnt = dist;
                                                                endPointAngle = line.End2.Theta.Radians;
                                                                distFrmEndPnt2 = line.End1.Distance;
                                                                lineLength = dist_calculated;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                }
                                                else if (Math.Abs(line.End2.Distance - landmarkData[7, 0]) < 0.25)
                                                {
                                                    x1_line = line.End2.Distance * Math.Cos(line.End2.Theta.Radians);
                                                    y1_line = line.End2.Distance * Math.Sin(line.End2.Theta.Radians);
                                                    x2_line = line.End1.Distance * Math.Cos(line.End1.Theta.Radians);
                                                    y2_line = line.End1.Distance * Math.Sin(line.End1.Theta.Radians);
                                                    double dist_calculated = Math.Sqrt(Math.Pow(a - x2_line, 2) + Math.Pow(c - y2_line, 2));
                                                    double dist = line.End1.Distance;
                                                    if (dist_calculated < 17 && dist_calculated > 0.5 && dist < 17)
                                                    {
                                                        distFrmEndPnt = dist;
                                                        endPointAngle = line.End1.Theta.Radians;
                                                        distFrmEndPnt2 = line.End2.Distance;
                                                        lineLength = dist_calculated;
                                                        break;
                                                    }
                                                    else if (dist >= 13)
                                                    {
                                                        if (line.End1.Distance >= 13)
                                                        {
                                                            if (dist_calculated > 0.5)
                                                            {
                                                                distFrmEndPnt = dist;
                                                                endPointAngle = line.End1.Theta.Radians;
                                                                distFrmEndPnt2 = line.End2.Distance;
                                                                lineLength = dist_calculated;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }//closes if mod End1.Distance==land1d
                                            }//close if mod < 0.25

                                        }// close visible line
                                        if (lineLength < 17 && lineLength > 0.5 && distFrmEndPnt < 17)
                                        {
                                            // For this corner a negative bearing moves the second
                                            // point lineLength higher in y, and otherwise
                                            // lineLength higher in x.
                                            if (endPointAngle < 0)
                                            {
                                                y2 = y1 + lineLength;
                                                x2 = x1;
                                            }
                                            else
                                            {
                                                x2 = x1 + lineLength;
                                                y2 = y1;
                                            }
                                            land1d = landmarkData[7, 0];
                                            land2d = distFrmEndPnt;
                                        }
                                        else if (distFrmEndPnt >= 13 && distFrmEndPnt2 >= 13 && lineLength > 0.5)
                                        {
                                            if (endPointAngle < 0)
                                            {
                                                y2 = y1 + lineLength;
                                                x2 = x1;
                                            }
                                            else
                                            {
                                                x2 = x1 + lineLength;
                                                y2 = y1;
                                            }
                                            land1d = landmarkData[7, 0];
                                            land2d = distFrmEndPnt;
                                        }
                                    }
                                #endregion
                                //*****************SIDE B READING STARTS HERE.*********************
                               
                                if (x1 == x2 && Math.Abs(y1 - y2) != 0)
                                    {
                                        // Second point straight along y from the flag: subtracting
                                        // the circles about (x1, y1) and (x1, y2) cancels x and
                                        // gives MyY. For example, flag (9, 6), y2 = 2 and
                                        // distances 5 and √17 give MyY = (25 - 17 - 36 + 4) / -8 =
                                        // 3.
                                        MyY = (land1d * land1d - land2d * land2d - y1 * y1 + y2 * y2) / (2 * (y2 - y1));
                                        double a1 = 1;
                                        double b1 = -2 * x1;
                                        // MyX then solves x² - 2·x1·x + c1 = 0 from the first
                                        // circle; in the example c1 = 81 + 9 - 25 = 65.
                                        double c1 = x1 * x1 + (MyY - y1) * (MyY - y1) - land1d * land1d;
                                        // A negative discriminant means the circles do not meet,
                                        // so no position is taken from this cycle's lines.
                                        if (b1 * b1 < 4 * c1)
                                        {
                                            nullValueFound = true;
                                        }
                                        else
                                        {
                                            nullValueFound = false;
                                            double MyX1 = (-b1 + Math.Sqrt(b1 * b1 - 4 * a1 * c1)) / (2 * a1);
                                            // MyX starts as the smaller root, x1 minus the square
                                            // root; in the example the roots are 13 and 5, so MyX
                                            // = 5.
                                            MyX = (-b1 - Math.Sqrt(b1 * b1 - 4 * a1 * c1)) / (2 * a1);
                                            // If that root lies outside the x range between
                                            // fieldXmin and fieldXmax as given by
                                            // landmarkLocation, the larger root is used. For a
                                            // flag at the fieldXmin end the smaller root falls
                                            // beyond that end, so the larger one is chosen.
                                            if (MyX > landmarkLocation[1, 0] || MyX<landmarkLocation[5, 0])
                                            {
                                                MyX = MyX1;
                                            }
                                        }
                                    }

                                    // Second point straight along x: the same algebra with the
                                    // axes swapped. For example, flag (9, 6), x2 = 5 and distances
                                    // 5 and 3 give MyX = (25 - 9 + 25 - 81) / -8 = 5.
                                    if (y1 == y2 && Math.Abs(x2 - x1) != 0)
                                    {
                                        MyX = (land1d * land1d - land2d * land2d + x2 * x2 - x1 * x1) / (2 * (x2 - x1));
                                        double a1 = 1;
                                        double b1 = -2 * y1;
                                        // MyY solves y² - 2·y1·y + c1 = 0; in the example c1 = 36
                                        // - 25 + 16 = 27, the roots are 9 and 3, and MyY = 3.
                                        double c1 = y1 * y1 - land1d * land1d + (MyX - x1) * (MyX - x1);
                                        if (b1 * b1 < 4 * c1)
                                        {
                                            nullValueFound = true;
                                        }
                                        else
                                        {
                                            nullValueFound = false;
                                            double MyY1 = (-b1 + Math.Sqrt(b1 * b1 - 4 * a1 * c1)) / (2 * a1);
                                            MyY = (-b1 - Math.Sqrt(b1 * b1 - 4 * a1 * c1)) / (2 * a1);
                                            // The smaller root comes first and is replaced by the
                                            // larger one when it leaves the y range between slot
                                            // 3's y and slot 2's y.
                                            if (MyY > landmarkLocation[2, 1] || MyY < landmarkLocation[3, 1])
                                            {
                                                MyY = MyY1;
                                            }
                                        }
                                    }
                                    //find theta from here
                              
                                {
                                    // The heading uses x_new and y_new, which are the last
                                    // filtered estimate taken back to the right-side frame, not
                                    // MyX and MyY.
                                    double hx = mySide == FieldSide.LEFT ? -x_new : x_new;
                                    double hy = mySide == FieldSide.LEFT ? -y_new : y_new;
                                    // Uses the first seen flag in slot order; since the fallback
                                    // requires a corner flag, at least one branch applies.
                                    if (landmarkPresent[0] == true)
                                        theta_new = Math.Atan2(landmarkLocation[0, 1] - hy, landmarkLocation[0, 0] - hx) - landmarkData[0, 1];
                                    else if (landmarkPresent[1] == true)
                                        theta_new = Math.Atan2(landmarkLocation[1, 1] - hy, landmarkLocation[1, 0] - hx) - landmarkData[1, 1];
                                    else if (landmarkPresent[2] == true)
                                        theta_new = Math.Atan2(landmarkLocation[2, 1] - hy, landmarkLocation[2, 0] - hx) - landmarkData[2, 1];
                                    else if (landmarkPresent[3] == true)
                                        theta_new = Math.Atan2(landmarkLocation[3, 1] - hy, landmarkLocation[3, 0] - hx) - landmarkData[3, 1];
                                    else if (landmarkPresent[4] == true)
                                        theta_new = Math.Atan2(landmarkLocation[4, 1] - hy, landmarkLocation[4, 0] - hx) - landmarkData[4, 1];
                                    else if (landmarkPresent[5] == true)
                                        theta_new = Math.Atan2(landmarkLocation[5, 1] - hy, landmarkLocation[5, 0] - hx) - landmarkData[5, 1];
                                    else if (landmarkPresent[6] == true)
                                        theta_new = Math.Atan2(landmarkLocation[6, 1] - hy, landmarkLocation[6, 0] - hx) - landmarkData[6, 1];
                                    else if (landmarkPresent[7] == true)
                                        theta_new = Math.Atan2(landmarkLocation[7, 1] - hy, landmarkLocation[7, 0] - hx) - landmarkData[7, 1];
                                }
                                // The head yaw is removed and a negative result moved up one full
                                // turn, as in the pair blocks.
                                theta_new -= headAngle;
                                if (theta_new < 0)
                                {
                                    theta_new2 = 2 * Math.PI + theta_new;
                                }
                                else
                                {
                                    theta_new2 = theta_new;
                                }
                                // Left side: the trilateration result and the heading are mapped
                                // into that side's frame, as on the flag path.
                                if (mySide == FieldSide.LEFT)
                                {
                                    MyX = -1 * MyX;
                                    MyY = -1 * MyY;
                                    theta_new2 -= Math.PI;
                                    if (theta_new2 < 0)
                                    {
                                        theta_new2 = 2 * Math.PI + theta_new2;
                                    }
                                }


                                // The filter takes the line estimate only when the circles met and
                                // the matched segment was in the normal range; otherwise x_new and
                                // y_new stay as restored from the previous cycle.
                                if (nullValueFound == false && lineLength < 17 && lineLength > 0.5)
                                {

                                    //OPTIMAL ESTIMATOR
                                    if (ce1 < 0.03)
                                    {
                                        // Uses the same x and y filter state as the flag path, so
                                        // estimates from both paths blend across cycles.
                                        ce1 = .09;
                                    }
                                    ps1 = cs1;
                                    pe1 = ce1;
                                    kg1 = ce1 / (ce1 + 0.0965 /*SensorNoise*/);
                                    // MyX, already in the frame of mySide, is the reading here.
                                    cs1 = ps1 + kg1 * (MyX - ps1);
                                    ce1 = (1 - kg1) * pe1;

                                    if (ce2 < 0.03)
                                    {
                                        ce2 = .09;
                                    }
                                    ps2 = cs2;
                                    pe2 = ce2;
                                    kg2 = ce2 / (ce2 + 0.0965 /*SensorNoise*/);
                                    cs2 = ps2 + kg2 * (MyY - ps2);
                                    ce2 = (1 - kg2) * pe2;
                                    x_new = cs1;
                                    y_new = cs2;
                                }
                            }
                        }
                   
                    }
                }
                // Records this cycle's final heading in previous_theta2.
                previous_theta2 = theta_new2;
            }
               
                catch (Exception e)
                {
                    // Any exception ends the cycle: it is written to the console with the
                    // simulation time, and the fields keep whatever values were set before the
                    // throw.
                    Console.WriteLine(" In localizer Error:" + e.Message + " Source :" + e.Source + " All is because: " + e.ToString() + " Time " + state.SimulationTime.Seconds);
                }

        }


        /// <summary>
        /// Sets columns 0 and 1 of every particle to the current estimate plus a uniform offset;
        /// column 2 is not touched.
        /// </summary>
        public void ReSample()
        {
            for (int i = 0; i < particleSize; i++)
            {
                // r.Next(-50, 50) returns -50 to 49, so the offsets run from -0.50 to 0.49 in
                // steps of 0.01.
                particles[i, 0] = x_new + (float)r.Next(-50, 50) / 100.0;
                particles[i, 1] = y_new + (float)r.Next(-50, 50) / 100.0;
            }
        }

        /// <summary>
        /// Moves every particle and weights it by how well its distance to (x, y) matches the
        /// measured distance to flag ind. It then replaces x_new and y_new with the weighted mean
        /// and recomputes the heading from that flag. It works on the particles last placed by
        /// ReSample.
        /// </summary>
        public void PredictionOnePoint(int ind, double x, double y, double headAngle)
        {
            double sum = 0;
            double sum2 = 0;
            // Accumulators for the weighted mean, reset on each call.
            avg_x = 0;
            avg_y = 0;
            double distError;
            for (int i = 0; i < particleSize; i++)
            {
                // Motion step: each particle advances by velocity, 0.02, along theta_new.
                particles[i, 0] = particles[i, 0] + (velocity * Math.Cos(theta_new));
                particles[i, 1] = particles[i, 1] + (velocity * Math.Sin(theta_new));
                // Distance from the moved particle to (x, y).
                distError = Math.Sqrt(Math.Pow((particles[i, 0] - x), 2) + Math.Pow((particles[i, 1] - y), 2));
                // Squared gap between the measured flag distance and that particle distance.
                error[i] = Math.Pow((landmarkData[ind, 0] - distError), 2);
                // sum ends up holding the largest error, not a total.
                if (sum < error[i])
                {
                    sum = error[i];
                }
            }
            for (int i = 0; i < particleSize; i++)
            {
                // Weight = largest error minus the particle's own error, so the worst particle
                // gets 0; for example, errors 0.04, 0.01 and 0 give 0, 0.03 and 0.04.
                error[i] = sum - error[i];
                sum2 += error[i];
            }
            for (int i = 0; i < particleSize; i++)
            {
                // Normalizing by the weight total: in the example 0.03 / 0.07 is about 0.43 and
                // 0.04 / 0.07 about 0.57, so the estimate lands mostly on the two better
                // particles.
                error[i] = error[i] / sum2;
                avg_x += (particles[i, 0] * error[i]);
                avg_y += (particles[i, 1] * error[i]);
            }
            // Overwrites the position estimate directly, without passing through the gain filter.
            x_new = avg_x;
            y_new = avg_y;
            //entering theta_new directly here
            if (ind == 0)
            {
                // Heading from flag ind, as in localize. An ind outside 0 to 7 leaves theta_new
                // from before the call, which still loses headAngle below.
                theta_new = Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
            }
            else if (ind == 1)
            {
                theta_new = Math.Atan2(landmarkLocation[1, 1] - y_new, landmarkLocation[1, 0] - x_new) - landmarkData[1, 1];
            }
            else if (ind == 2)
            {
                theta_new = Math.Atan2(landmarkLocation[2, 1] - y_new, landmarkLocation[2, 0] - x_new) - landmarkData[2, 1];
            }
            else if (ind == 3)
            {
                theta_new = Math.Atan2(landmarkLocation[3, 1] - y_new, landmarkLocation[3, 0] - x_new) - landmarkData[3, 1];
            }
            else if (ind == 4)
            {
                theta_new = Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
            }
            else if (ind == 5)
            {
                theta_new = Math.Atan2(landmarkLocation[5, 1] - y_new, landmarkLocation[5, 0] - x_new) - landmarkData[5, 1];
            }
            else if (ind == 6)
            {
                theta_new = Math.Atan2(landmarkLocation[6, 1] - y_new, landmarkLocation[6, 0] - x_new) - landmarkData[6, 1];
            }
            else if (ind == 7)
            {
                theta_new = Math.Atan2(landmarkLocation[7, 1] - y_new, landmarkLocation[7, 0] - x_new) - landmarkData[7, 1];
            }

            // Head angle is applied to find theta_new2
            theta_new -= headAngle;
            // Same shift into theta_new2 as in localize, without a left-side turn.
            if (theta_new < 0)
            {
                theta_new2 = 2 * Math.PI + theta_new;
            }
            else
            {
                theta_new2 = theta_new;
            }
        }

        /// <summary>
        /// Known world spots of the eight flag slots in the right-side frame, with x in column 0
        /// and y in column 1. Slots 0 to 3 are at fieldXmax and slots 4 to 7 at fieldXmin, with y
        /// of -1.05, 1.05, fieldYmax and fieldYmin in that order; the flag-pair formulas are
        /// derived from these rows.
        /// </summary>
        public static double[,] landmarkLocation = new double[,]{{WorldModel.fieldXmax,-1.05}, 
                                                               {WorldModel.fieldXmax,1.05}, 
                                                               {WorldModel.fieldXmax,WorldModel.fieldYmax},
                                                               {WorldModel.fieldXmax,WorldModel.fieldYmin}, 
                                                               {WorldModel.fieldXmin,-1.05},
                                                               {WorldModel.fieldXmin,1.05},
                                                               {WorldModel.fieldXmin,WorldModel.fieldYmax}, 
                                                               {WorldModel.fieldXmin,WorldModel.fieldYmin}
                                                            };

        #region Data_members

        /// <summary>
        /// Number of flag pairs solved in the latest localize call; 0 sends localize into the
        /// line-based fallback.
        /// </summary>
        public int flagCounter = 0;
        /// <summary>
        /// Set when some solved heading fell below 0.28 for the first flag or above 6.00 for the
        /// second.
        /// </summary>
        bool zConflict1 = false, zConflict2 = false;
        /// <summary>
        /// For each slot, the measured distance and the bearing in radians; a row is rewritten only
        /// when its flag is seen.
        /// </summary>
        double[,] landmarkData;
        /// <summary>
        /// Particle rows of x, y and a third column; ReSample and PredictionOnePoint use only x and
        /// y.
        /// </summary>
        double[,] particles;
        /// <summary>
        /// Which slots were seen in the current cycle; cleared at the start of each localize call.
        /// </summary>
        bool[] landmarkPresent;
        /// <summary>
        /// Squared error for each particle, turned into normalized weights inside
        /// PredictionOnePoint.
        /// </summary>
        double[] error;
        /// <summary>
        /// 0 at the start of each localize call and 2 once a flag pair is solved; the fallback
        /// leaves it at 0.
        /// </summary>
        public int confidenceLevel = 0;

        /// <summary>
        /// Current estimate: x_new and y_new are what Position returns, and theta_new is what
        /// Orientation returns.
        /// </summary>
        public double x_new, y_new, theta_new;
        /// <summary>
        /// Heading in radians, shifted into the positive range and, on the left side, turned by pi.
        /// </summary>
        private double theta_new2;
        private PlayerFacing facing;
        FieldSide mSide = FieldSide.RIGHT;
        private double previous_theta2 = 0;
        /// <summary>
        /// Weighted means built in PredictionOnePoint.
        /// </summary>
        private double avg_x, avg_y;
        private int particleSize;
        private double velocity;
        /// <summary>
        /// Full and half field sizes, set once in the constructor.
        /// </summary>
        double width, length,half_width,half_length;
        bool useVelocity = true;
        /// <summary>
        /// Random source for the ReSample offsets.
        /// </summary>
        System.Random r;
        
        //x_newn,y_newn,t_newn corresponds to the n flags combination
        double x_new1=0, x_new2=0, x_new3=0, x_new4=0, x_new5=0, x_new6=0, x_new7=0, x_new8=0, y_new1=0, y_new2=0, y_new3=0, y_new4=0, y_new5=0, y_new6=0, y_new7=0, y_new8=0,t_new1=0, t_new2=0, t_new3=0, t_new4=0, t_new5=0, t_new6=0, t_new7=0, t_new8=0,x_new9=0,x_new10=0,x_new11=0,x_new12=0,x_new13=0,x_new14=0,y_new9=0,y_new10=0,y_new11=0,y_new12=0,y_new13=0,y_new14=0,t_new9=0,t_new10=0,t_new11=0,t_new12=0,t_new13=0,t_new14=0;
        #endregion


    }
}
