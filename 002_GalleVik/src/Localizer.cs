/*
 * Estimates the player's field position and heading from the measured distances and bearings of
 * eight fixed landmarks. Four of them sit on each end edge of the field: two at y = ±1.05 and two
 * at the corners. Each call to localize does three things in order. It copies the perceived
 * landmarks into indexed arrays. It solves every visible landmark pair by intersecting two
 * distance circles. It then averages the accepted solutions and smooths them with one scalar
 * Kalman filter per axis, whose state lasts across calls. When exactly one landmark and some field
 * lines are seen, the far end of a matching line acts as the second known point instead.
 */
using System;
using TinMan;
using System.Runtime.InteropServices;
using System.Linq;
namespace GalleVik
{
    /// <summary>
    /// Holds localization state that must survive between calls: the filter estimates cs1/cs2 and
    /// their error terms, the last pose in x_new, y_new and theta_new, facing, the particle cloud
    /// and FlagNotFoundCounter. The same instance has to be reused for every localize call. A fresh
    /// instance restarts the filter at (0, 0) with an error term of 1.0, so its first estimates
    /// move almost all the way to the first measurement.
    /// </summary>
    public class Localizer
    {
        #region Paramenter list
        /// <summary>
        /// Row i holds the latest perceived distance (column 0) and bearing in radians (column 1)
        /// of landmark i, in the same row order as landmarkLocation and landmarkPresent. A row is
        /// overwritten only when that landmark is seen again, so it can hold values from an earlier
        /// perception. localize reads a row only after checking landmarkPresent for it.
        /// </summary>
        private double[,] landmarkData;
        /// <summary>
        /// Particle cloud with particleSize rows. Columns 0 and 1 hold x and y: ReSample fills them
        /// around the current estimate, and PredictionOnePoint shifts them and weights them.
        /// </summary>
        private double[,] particles;
        /// <summary>
        /// Records which of the eight landmarks appeared in the current perception. It is cleared
        /// at the start of every localize call, so only this cycle's sightings can enable a pair or
        /// the line-based path.
        /// </summary>
        private bool[] landmarkPresent;
        /// <summary>
        /// Per-particle scratch array for PredictionOnePoint. It holds the squared range error
        /// first, then the inverted error, then the normalized weight used for the mean.
        /// </summary>
        private double[] error;
        /// <summary>
        /// Set to 0 at the start of each localize call and to 2 whenever a landmark pair yields a
        /// solution. A caller can use it to tell whether the pair-based estimate ran this cycle;
        /// the single-landmark line path never changes it.
        /// </summary>
        public int confidenceLevel;
        /// <summary>
        /// Published x estimate. While pairs are being solved it serves as scratch. It is then
        /// replaced by the filtered value, by the saved previous value when no pair succeeds, or by
        /// the line-path result. For a right-side team it is negated.
        /// </summary>
        public double x_new;
        public double y_new;
        /// <summary>
        /// Raw heading: the field direction to a landmark, minus that landmark's bearing, minus
        /// headAngle, from the last accepted pair or the line path. It is not averaged across
        /// pairs, not mirrored for side, and may be negative. Orientation returns it.
        /// </summary>
        public double theta_new;
        /// <summary>
        /// Heading wrapped by adding one full turn when negative. After an accepted pair pass it
        /// holds the mean over accepted pairs, or 0 on a wrap conflict. For a right-side team it is
        /// then turned by π.
        /// </summary>
        private double theta_new2;
        /// <summary>
        /// Set from which end of the landmark table was seen. It keeps its previous value when none
        /// of the eight landmarks is perceived.
        /// </summary>
        private PlayerFacing facing;
        private double previous_theta2;
        private double avg_x;
        private double avg_y;
        /// <summary>
        /// Particle count. The constructor fixes it at 50 and uses it to size both particles and
        /// error.
        /// </summary>
        private int particleSize;
        /// <summary>
        /// Distance each particle moves along theta_new on every PredictionOnePoint call.
        /// </summary>
        private double velocity;
        /// <summary>
        /// Full field extents taken from WorldModel's maxima. The pair formulas use these and their
        /// halves as the coordinates of the corner landmarks, so they must agree with
        /// landmarkLocation.
        /// </summary>
        private double width;
        private double length;
        private double half_width;
        private double half_length;
        /// <summary>
        /// One slot per landmark pair, with matching y_newN and t_newN below: x_new1 for pair 0/3
        /// through x_new14 for pair 6/7. Slots for pairs not accepted stay 0 because every call
        /// resets them. That is what lets the averaging step sum all fourteen and divide by
        /// flagCounter.
        /// </summary>
        private double x_new1;
        private double x_new2;
        private double x_new3;
        private double x_new4;
        private double x_new5;
        private double x_new6;
        private double x_new7;
        private double x_new8;
        private double y_new1;
        private double y_new2;
        private double y_new3;
        private double y_new4;
        private double y_new5;
        private double y_new6;
        private double y_new7;
        private double y_new8;
        private double t_new1;
        private double t_new2;
        private double t_new3;
        private double t_new4;
        private double t_new5;
        private double t_new6;
        private double t_new7;
        private double t_new8;
        private double x_new9;
        private double x_new10;
        private double x_new11;
        private double x_new12;
        private double x_new13;
        private double x_new14;
        private double y_new9;
        private double y_new10;
        private double y_new11;
        private double y_new12;
        private double y_new13;
        private double y_new14;
        private double t_new9;
        private double t_new10;
        private double t_new11;
        private double t_new12;
        private double t_new13;
        private double t_new14;
        /// <summary>
        /// Number of pairs accepted in the current call, from 0 to 14. It is the divisor for the x,
        /// y and heading means.
        /// </summary>
        public int flagCounter;
        /// <summary>
        /// zConflict1 marks an accepted pair whose wrapped heading is below .28 rad; zConflict2
        /// marks one above 6.0 rad. When both are set, the headings sit on either side of the 0/2π
        /// wrap, where a plain mean would point the wrong way.
        /// </summary>
        private bool zConflict1;
        private bool zConflict2;
        private FieldSide mSide;
        private bool useVelocity;
        /// <summary>
        /// Counts calls that had a landmark list but no solvable pair, including calls where the
        /// single-landmark line path then succeeds. Any call with at least one accepted pair resets
        /// it to 0. A call whose LandmarkPositions is null changes neither this counter nor the
        /// pose.
        /// </summary>
        public int FlagNotFoundCounter;
        
        private double    pe1=1.0 ;
        /// <summary>
        /// Error term of the x filter (pe1 holds its previous value). Starting at 1.0 makes the
        /// first gain about 0.91, so the first estimate moves most of the way to the first
        /// measurement. ce2 plays the same role for y.
        /// </summary>
        private double    ce1=1.0 ;
        private double    pe2=1.0 ;
        private double    ce2=1.0 ;
        private double    pe3=1.0 ;
        private double    ce3=1.0 ;
        private double    pe4=1.0 ;
        private double    ce4=1.0 ;

        /// <summary>
        /// Radius of the first circle in the single-landmark solve: the robot's measured distance
        /// to the landmark at (x1, y1). land2d is the radius about the line endpoint placed at (x2,
        /// y2).
        /// </summary>
        private double land1d;
        /// <summary>
        /// Field position of the landmark used by the single-landmark path, copied from
        /// landmarkLocation.
        /// </summary>
        private double x1;
        private double y1;
        private double land2d;
        /// <summary>
        /// Field position given to the far endpoint of the matched line. It is NaN until a line is
        /// placed in the current call, which keeps the equality tests before the solve from passing
        /// on old values.
        /// </summary>
        private double x2;
        private double y2;
        /// <summary>
        /// Endpoints of the line under test, converted from polar to Cartesian in the robot's own
        /// frame. In the corner-landmark cases they may be swapped so that x2_line/y2_line always
        /// hold the end away from the landmark.
        /// </summary>
        private double x2_line;
        private double y2_line;
        private double x1_line;
        private double y1_line;
        /// <summary>
        /// Distance from the landmark to the chosen line endpoint, measured in the robot's frame,
        /// so it equals the field distance between them. It holds 1000 until a line is accepted in
        /// this call.
        /// </summary>
        private double lineLength;
        /// <summary>
        /// Bearing of the chosen endpoint. Its sign, or how it compares with the landmark's
        /// bearing, decides which direction from the landmark the endpoint is placed on the field.
        /// </summary>
        private double endPointAngle;
        /// <summary>
        /// Robot's distance to the chosen far endpoint. distFrmEndPnt2 below holds the distance to
        /// the endpoint matched to the landmark. Both restart at 1000 each call.
        /// </summary>
        private double distFrmEndPnt;
        private double distFrmEndPnt2;

        /// <summary>
        /// Position solved from the two circles in the single-landmark path. It is NaN unless one
        /// of the two solving branches ran in this call.
        /// </summary>
        private double MyX;
        private double MyY;
        private double thettaMy;
        /// <summary>
        /// True when the quadratic for the second coordinate has a negative discriminant, which
        /// means the two circles do not meet. It blocks the filter update.
        /// </summary>
        private bool nullValueFound;
        
        /// <summary>
        /// Distances, in the robot's frame, from the landmark to each end of the line under test.
        /// </summary>
        private double dist1;
        private double dist2;
        
        /// <summary>
        /// State of the scalar Kalman filters, suffix 1 for x and 2 for y: cs is the current
        /// estimate, ps its value before the update, ce/pe the matching error terms and kg the
        /// gain. cs1 and cs2 start at 0 and stay in the unmirrored landmark-table frame.
        /// </summary>
        private double ps1;
        private double cs1;
        private double ps2;
        private double cs2;
        private double ps3;
        private double cs3;
        private double ps4;
        private double cs4;
        /// <summary>
        /// Measurements the pair path feeds to the filters: the mean x and the mean y of the
        /// accepted pairs.
        /// </summary>
        private double input1;
        private double input2;
        private double kg1;
        private double kg2;
        private double kg3;
        private double kg4;
        
        /// <summary>
        /// Random source for ReSample's particle offsets.
        /// </summary>
        private Random r;

        #endregion
        #region Constructor
        /// <summary>
        /// Allocates eight landmark rows and fifty particles, derives the field extents from
        /// WorldModel and zeroes the per-pair slots. x_new, y_new and the filter estimates start at
        /// 0 as default field values.
        /// </summary>
        public Localizer()
        {
            landmarkData = new double[8, 2];
            landmarkPresent = new bool[8];
            confidenceLevel = 0;
            particleSize = 50;
            // The third particle column, meant for a heading, is allocated but nothing in this
            // class writes it.
            particles = new double[particleSize, 3];
            error = new double[particleSize];
            velocity = 0.02;
            r = new Random();
            // width spans fieldYmax on both sides of 0 and length spans fieldXmax the same way, so
            // half_width equals fieldYmax and half_length equals fieldXmax.
            width = 2 * WorldModel.fieldYmax;
            half_width = width / 2;
            length = 2 * WorldModel.fieldXmax;
            half_length = length / 2;
            x_new1 = x_new2 = x_new3 = x_new4 = x_new5 = x_new6 = x_new7 = x_new8 = 0;
            y_new1 = y_new2 = y_new3 = y_new4 = y_new5 = y_new6 = y_new7 = y_new8 = 0;
            t_new1 = t_new2 = t_new3 = t_new4 = t_new5 = t_new6 = t_new7 = t_new8 = 0;
            x_new9 = x_new10 = x_new11 = x_new12 = x_new13 = x_new14 = 0;
            y_new9 = y_new10 = y_new11 = y_new12 = y_new13 = y_new14 = 0;
            t_new9 = t_new10 = t_new11 = t_new12 = t_new13 = t_new14 = 0;
            flagCounter = 0;
            zConflict1 = zConflict2 = false;
            mSide = FieldSide.Left;
            previous_theta2 = 0;
            useVelocity = true;
            FlagNotFoundCounter = 0;
            nullValueFound = false;
        }
        #endregion
        #region Property
        /// <summary>
        /// z is fixed at 0. x and y are the filtered, side-mirrored values left by the last
        /// localize call, or by PredictionOnePoint if that ran later.
        /// </summary>
        public Vector3 Position { get { return new Vector3(x_new, y_new, 0); } }
        /// <summary>
        /// Orientation returns theta_new, the unwrapped heading of the last accepted pair or line
        /// solution. Orientation2 returns theta_new2, which is wrapped, averaged and
        /// side-corrected. The two can differ because of averaging, by 2π, and, for a right-side
        /// team, by π.
        /// </summary>
        public double Orientation { get { return theta_new; } }
        public double Orientation2 { get { return theta_new2; } }
        /// <summary>
        /// Reports only which end of the landmark table was last seen, adjusted for side. It is not
        /// derived from the numeric heading.
        /// </summary>
        public PlayerFacing Facing { get { return facing; } }
        public void PrintString(string str)
        {
        }
        #endregion
        #region Localize Method
        /// <summary>
        /// Runs one localization cycle from a perception. It resets per-call state, records
        /// landmarks, sets facing, tries all fourteen landmark pairs, then filters the averaged
        /// result. After that, if exactly one landmark and some lines are seen, it solves again
        /// from that landmark and a line endpoint. The two paths exclude each other: a pair needs
        /// two landmarks, and the line path runs only when the perception lists exactly one.
        /// Exceptions are caught and logged.
        /// </summary>
        public void localize(PerceptorState state, int counter, PlayerAction currentAction,FieldSide mySide, double headAngle,bool uVelocity = true)
        {
           // Presence flags are cleared first so landmarks from an earlier perception cannot
           // enable a pair or the line path in this one.
           for(int i=0;i<landmarkPresent.Length;i++)
           {
               landmarkPresent[i] = false;
           }
           // Starts false each call so a failed circle intersection from an earlier call does not
           // block this call's line path.
           nullValueFound = false;
            
            try
            {
                useVelocity = uVelocity;
                mSide = mySide;
                int count = 0;
                for (count = 0; count < 8; count++)
                {
                    landmarkPresent[count] = false;
                }
                // confidenceLevel and every pair slot are reset here. The averaging step sums all
                // fourteen slots, so any leftover value would be counted a second time.
                confidenceLevel = 0;
                x_new1 = x_new2 = x_new3 = x_new4 = x_new5 = x_new6 = x_new7 = x_new8 = 0;
                y_new1 = y_new2 = y_new3 = y_new4 = y_new5 = y_new6 = y_new7 = y_new8 = 0;
                t_new1 = t_new2 = t_new3 = t_new4 = t_new5 = t_new6 = t_new7 = t_new8 = 0;
                x_new9 = x_new10 = x_new11 = x_new12 = x_new13 = x_new14 = 0;
                y_new9 = y_new10 = y_new11 = y_new12 = y_new13 = y_new14 = 0;
                t_new9 = t_new10 = t_new11 = t_new12 = t_new13 = t_new14 = 0;
                flagCounter = 0;
                // The wrap-conflict flags must describe only the headings from this call's pairs.
                zConflict1 = zConflict2 = false;



                #region Take landmarkData from Perceptor state
                // With no landmark list at all, the rest of the cycle is skipped. The pose,
                // filter, facing and FlagNotFoundCounter stay as they were, though confidenceLevel
                // and the pair slots have already been cleared.
                if (state.LandmarkPositions != null)
                {
                    // Each recognised landmark fills its fixed row. If the same landmark appears
                    // more than once, the last entry wins. Entries of other landmark kinds are
                    // ignored.
                    foreach (LandmarkPosition a in state.LandmarkPositions)
                    {

                        if (a.Landmark == Landmark.GoalRightBottom)
                        {
                            landmarkPresent[0] = true;
                            landmarkData[0, 0] = a.PolarPosition.Distance;
                            landmarkData[0, 1] = a.PolarPosition.Theta.Radians;
                        }
                        if (a.Landmark == Landmark.GoalRightTop)
                        {
                            landmarkPresent[1] = true;
                            landmarkData[1, 0] = a.PolarPosition.Distance;
                            landmarkData[1, 1] = a.PolarPosition.Theta.Radians;
                        }
                        if (a.Landmark == Landmark.FlagRightTop)
                        {
                            landmarkPresent[2] = true;
                            landmarkData[2, 0] = a.PolarPosition.Distance;
                            landmarkData[2, 1] = a.PolarPosition.Theta.Radians;
                        }
                        if (a.Landmark == Landmark.FlagRightBottom)
                        {
                            landmarkPresent[3] = true;
                            landmarkData[3, 0] = a.PolarPosition.Distance;
                            landmarkData[3, 1] = a.PolarPosition.Theta.Radians;
                        }
                        if (a.Landmark == Landmark.GoalLeftBottom)
                        {
                            landmarkPresent[4] = true;
                            landmarkData[4, 0] = a.PolarPosition.Distance;
                            landmarkData[4, 1] = a.PolarPosition.Theta.Radians;
                        }
                        if (a.Landmark == Landmark.GoalLeftTop)
                        {
                            landmarkPresent[5] = true;
                            landmarkData[5, 0] = a.PolarPosition.Distance;
                            landmarkData[5, 1] = a.PolarPosition.Theta.Radians;
                        }
                        if (a.Landmark == Landmark.FlagLeftTop)
                        {
                            landmarkPresent[6] = true;
                            landmarkData[6, 0] = a.PolarPosition.Distance;
                            landmarkData[6, 1] = a.PolarPosition.Theta.Radians;
                        }
                        if (a.Landmark == Landmark.FlagLeftBottom)
                        {
                            landmarkPresent[7] = true;
                            landmarkData[7, 0] = a.PolarPosition.Distance;
                            landmarkData[7, 1] = a.PolarPosition.Theta.Radians;
                        }

                    }
                    #endregion facing
                    // Any landmark from rows 0–3 (at fieldXmax) takes priority over rows 4–7 (at
                    // fieldXmin), and the answer is flipped for a right-side team. With none of
                    // the eight seen, facing keeps its previous value.
                    if ((landmarkPresent[0]) || (landmarkPresent[1]) || (landmarkPresent[2]) || (landmarkPresent[3]))
                    {
                        if (mySide == FieldSide.Left)
                        {
                            facing = PlayerFacing.Front;
                        }
                        else
                        {
                            facing = PlayerFacing.Back;
                        }
                    }
                    else if ((landmarkPresent[4]) || (landmarkPresent[5]) || (landmarkPresent[6]) || (landmarkPresent[7]))
                    {
                        if (mySide == FieldSide.Left)
                        {
                            facing = PlayerFacing.Back;
                        }
                        else
                        {
                            facing = PlayerFacing.Front;
                        }
                    }
                    #region localizationCode
                    /* X_new Y_new Theta_new */
                    /* Using two flags landmarks at a time */
                    /* In each loop calculate x_new,y_new and theta_new*/
                    /* counter flagCount take count of usable flagpair */
                    /* @ end divide all by flagCount to get average new pose*/
                    double prevX = x_new;
                    // The previous pose is saved because every pair block writes x_new or y_new
                    // before its solvability test, so a rejected pair still overwrites them. The
                    // else branch after the pairs restores these values when nothing was accepted.
                    double prevY = y_new;
                    flagCounter = 0;
                    // Pair 0/3: both landmarks lie on the x = half_length edge, at y = -1.05 and,
                    // as the formula takes it, y = -half_width. Subtracting the two circle
                    // equations cancels x: d3² - d0² = 2y(half_width - 1.05) + half_width² -
                    // 1.1025, where 1.1025 is 1.05². Solving gives y, hence the divisor width -
                    // 2.1.
                    if (landmarkPresent[0] && landmarkPresent[3])
                    {
                        // d0² = (x - half_length)² + (y + 1.05)² and d3² = (x - half_length)² + (y
                        // + half_width)². Their difference is linear in y, so y needs no square
                        // root.
                        y_new = (System.Math.Pow(landmarkData[3, 0], 2) - System.Math.Pow(landmarkData[0, 0], 2) - System.Math.Pow(half_width, 2) + 1.1025);
                        y_new = y_new / (width - 2.1);
                        // With y known, d0² = (x - half_length)² + (y + 1.05)² rearranges to x² -
                        // length·x + data = 0, so data is the constant term of that quadratic.
                        double data = -System.Math.Pow(landmarkData[0, 0], 2) + System.Math.Pow(y_new + 1.05, 2) + System.Math.Pow(half_length, 2);
                        // Since length² = 4·half_length², the discriminant length² - 4·data is
                        // positive exactly when data < half_length². Otherwise the circles do not
                        // meet and the pair is skipped, with y_new already overwritten.
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            // The roots are u = half_length + s and v = half_length - s, where s =
                            // sqrt(half_length² - data). u lies at or beyond the edge, so for a
                            // positive half_length |v| never exceeds |u| and the comparison keeps
                            // v.
                            double u = (length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            double v = (length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            // The heading is the field direction from the solved position to
                            // landmark 0, minus the bearing at which landmark 0 was seen.
                            theta_new = System.Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
    
                            // Centres the particle cloud on this pair's raw solution, before
                            // averaging and filtering. Each accepted pair re-centres it, so the
                            // last accepted pair decides where it ends up.
                            ReSample();
                            confidenceLevel = 2;
                            x_new1 = x_new;
                            y_new1 = y_new;
                            // headAngle is taken off before wrapping. A negative result gets
                            // exactly one full turn added: for example, -0.5 becomes about 5.78.
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new1 = theta_new2;
                            // Headings within .28 rad above 0, or above 6.0 rad, are flagged so
                            // the averaging step can detect pairs on both sides of the wrap.
                            if (theta_new2<.28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else
                            { }
    
                           // Counted only once the whole pair is accepted. The divisor in the
                           // averaging step relies on this matching the number of filled slots.
                           flagCounter++;
                        }
                    }
                    #endregion


                    #region localization code 2
                    // Pair 0/1: both lie at x = half_length, at y = -1.05 and y = 1.05. d0² - d1²
                    // = (y + 1.05)² - (y - 1.05)² = 4.2·y, hence the divisor. Example with
                    // half_length 15 and the robot at (0, 0): d0² = d1² = 226.1025, so y = 0 and
                    // data = 1.1025 + 225 - 226.1025 = 0. The roots are u = 30 and v = 0, and x =
                    // 0 is kept.
                    if (landmarkPresent[0] && landmarkPresent[1])
                    {
                        y_new = (System.Math.Pow(landmarkData[0, 0], 2) - System.Math.Pow(landmarkData[1, 0], 2));
                        y_new = y_new / 4.2;
                        double data = System.Math.Pow(y_new + 1.05, 2) + System.Math.Pow(half_length, 2) - System.Math.Pow(landmarkData[0, 0], 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u;
                            double v;
                            u = (length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            // As in pair 0/3, the heading is referred to landmark 0, whose circle
                            // also fixed x.
                            theta_new = System.Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new2 = x_new;
                            y_new2 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new2 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization 3
                    // Pair 1/2: landmarks at y = 1.05 and, by the formula, y = half_width on the
                    // same edge. d1² - d2² = 2y(half_width - 1.05) + 1.1025 - half_width², which
                    // is solved for y. x then comes from landmark 1's circle, centred at y = 1.05,
                    // hence y - 1.05 in data.
                    if (landmarkPresent[1] && landmarkPresent[2])
                    {
                        y_new = (System.Math.Pow(landmarkData[1, 0], 2) - System.Math.Pow(landmarkData[2, 0], 2) + System.Math.Pow(half_width, 2) - 1.1025);
                        y_new = y_new / (width - 2.1);
                        double data = System.Math.Pow(y_new - 1.05, 2) + System.Math.Pow(half_length, 2) - System.Math.Pow(landmarkData[1, 0], 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u;
                            double v;
                            u = (length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            // This pair refers its heading to landmark 1, the landmark whose
                            // circle fixed x.
                            theta_new = System.Math.Atan2(landmarkLocation[1, 1] - y_new, landmarkLocation[1, 0] - x_new) - landmarkData[1, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new3 = x_new;
                            y_new3 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new3 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 4
                    // Pair 4/7 mirrors pair 0/3 on the x = -half_length edge. Landmark 4's circle
                    // gives (x + half_length)², so the quadratic becomes x² + length·x + data = 0
                    // and both roots carry -length.
                    if (landmarkPresent[4] && landmarkPresent[7])
                    {
                        y_new = (System.Math.Pow(landmarkData[7, 0], 2) - System.Math.Pow(landmarkData[4, 0], 2) - System.Math.Pow(half_width, 2) + 1.1025);
                        y_new = y_new / (width - 2.1);
                        double data = System.Math.Pow(y_new + 1.05, 2) + System.Math.Pow(half_length, 2) - System.Math.Pow(landmarkData[4, 0], 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u, v;
                            // u = -half_length + s and v = -half_length - s. For a positive
                            // half_length, u is never farther from 0 than v, so the root on the
                            // field side of the edge is kept.
                            u = (-length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (-length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new4 = x_new;
                            y_new4 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new4 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 5
                    // Pair 4/5 mirrors pair 0/1: y is (d4² - d5²)/4.2, and x is the root nearer 0
                    // of landmark 4's circle on the x = -half_length edge.
                    if (landmarkPresent[4] && landmarkPresent[5])
                    {
                        y_new = (System.Math.Pow(landmarkData[4, 0], 2) - System.Math.Pow(landmarkData[5, 0], 2));
                        y_new = y_new / 4.2;
                        double data = System.Math.Pow(y_new + 1.05, 2) + System.Math.Pow(half_length, 2) - System.Math.Pow(landmarkData[4, 0], 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u, v;
                            u = (-length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (-length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new5 = x_new;
                            y_new5 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new5 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 6
                    // Pair 5/6 mirrors pair 1/2 on the x = -half_length edge. Landmark 5's circle,
                    // centred at y = 1.05, gives x.
                    if (landmarkPresent[5] && landmarkPresent[6])
                    {
                        y_new = (System.Math.Pow(landmarkData[5, 0], 2) - System.Math.Pow(landmarkData[6, 0], 2) + System.Math.Pow(half_width, 2) - 1.1025);
                        y_new = y_new / (width - 2.1);
                        double data = System.Math.Pow(y_new - 1.05, 2) + System.Math.Pow(half_length, 2) - System.Math.Pow(landmarkData[5, 0], 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u, v;
                            u = (-length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (-length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[5, 1] - y_new, landmarkLocation[5, 0] - x_new) - landmarkData[5, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new6 = x_new;
                            y_new6 = y_new;

                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new6 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 7
                    // Pair 2/6: both lie at y = half_width, at x = half_length and x =
                    // -half_length, so the roles of x and y swap. d6² - d2² = (x + half_length)² -
                    // (x - half_length)² = 2·length·x. y then comes from landmark 2's circle as a
                    // root of y² - width·y + data = 0.
                    if (landmarkPresent[2] && landmarkPresent[6])
                    {
                        x_new = System.Math.Pow(landmarkData[6, 0], 2) - System.Math.Pow(landmarkData[2, 0], 2);
                        x_new = x_new / (length * 2);
                        double data = System.Math.Pow(x_new - half_length, 2) + System.Math.Pow(half_width, 2) - System.Math.Pow(landmarkData[2, 0], 2);
                        // Here the discriminant width² - 4·data is positive exactly when data <
                        // half_width². Otherwise no y exists and the pair is skipped, with x_new
                        // already overwritten.
                        if (data < System.Math.Pow(half_width, 2))
                        {
                            double u, v;
                            u = (width + System.Math.Sqrt(System.Math.Pow(width, 2) - 4 * (data))) / 2;
                            v = (width - System.Math.Sqrt(System.Math.Pow(width, 2) - 4 * (data))) / 2;
                            // u = half_width + s lies at or beyond the top edge, so for a positive
                            // half_width the comparison keeps v.
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                y_new = u;
                            else
                                y_new = v;
                            // Pairs 2/6 and 3/7 refer the heading to the landmark whose circle
                            // gave y.
                            theta_new = System.Math.Atan2(landmarkLocation[2, 1] - y_new, landmarkLocation[2, 0] - x_new) - landmarkData[2, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new7 = x_new;
                            y_new7 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new7 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 8
                    // Pair 3/7 mirrors pair 2/6 on the bottom edge. Landmark 3's circle is centred
                    // at y = -half_width, so the quadratic becomes y² + width·y + data = 0 and
                    // both roots use -width.
                    if (landmarkPresent[3] && landmarkPresent[7])
                    {
                        x_new = System.Math.Pow(landmarkData[7, 0], 2) - System.Math.Pow(landmarkData[3, 0], 2);
                        x_new = x_new / (length * 2);
                        double data = System.Math.Pow(x_new - half_length, 2) + System.Math.Pow(half_width, 2) - System.Math.Pow(landmarkData[3, 0], 2);
                        if (data < System.Math.Pow(half_width, 2))
                        {
                            double u, v;
                            u = (-width + System.Math.Sqrt(System.Math.Pow(width, 2) - 4 * (data))) / 2;
                            v = (-width - System.Math.Sqrt(System.Math.Pow(width, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                y_new = u;
                            else
                                y_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[3, 1] - y_new, landmarkLocation[3, 0] - x_new) - landmarkData[3, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new8 = x_new;
                            y_new8 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new8 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 9
                    // Pair 0/2: landmarks on opposite sides of y = 0 along the x = half_length
                    // edge, at -1.05 and half_width. d0² - d2² = 2y(half_width + 1.05) + 1.1025 -
                    // half_width², so the divisor is width + 2.1.
                    if (landmarkPresent[0] && landmarkPresent[2])
                    {
                        y_new = (System.Math.Pow(landmarkData[0, 0], 2) - System.Math.Pow(landmarkData[2, 0], 2) + System.Math.Pow(half_width, 2) - 1.1025);
                        y_new = y_new / (width + 2.1);
                        double data = -System.Math.Pow(landmarkData[0, 0], 2) + System.Math.Pow(y_new + 1.05, 2) + System.Math.Pow(half_length, 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u;
                            double v;
                            u = (length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new9 = x_new;
                            y_new9 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new9 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 10
                    // Pair 1/3: landmarks at 1.05 and -half_width on the same edge. d3² - d1² =
                    // 2y(half_width + 1.05) + half_width² - 1.1025 is solved for y, and landmark
                    // 1's circle then gives x.
                    if (landmarkPresent[1] && landmarkPresent[3])
                    {
                        y_new = (System.Math.Pow(landmarkData[3, 0], 2) - System.Math.Pow(landmarkData[1, 0], 2) - System.Math.Pow(half_width, 2) + 1.1025);
                        y_new = y_new / (width + 2.1);
                        double data = -System.Math.Pow(landmarkData[1, 0], 2) + System.Math.Pow(y_new - 1.05, 2) + System.Math.Pow(half_length, 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u;
                            double v;
                            u = (length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[1, 1] - y_new, landmarkLocation[1, 0] - x_new) - landmarkData[1, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new10 = x_new;
                            y_new10 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new10 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 11
                    // Pair 2/3: the two corners of the x = half_length edge, at ±half_width. d3² -
                    // d2² = 4·half_width·y = 2·width·y. Landmark 2's circle, centred at y =
                    // half_width, then gives x.
                    if (landmarkPresent[2] && landmarkPresent[3])
                    {
                        y_new = (System.Math.Pow(landmarkData[3, 0], 2) - System.Math.Pow(landmarkData[2, 0], 2));
                        y_new = y_new / (width * 2);
                        double data = -System.Math.Pow(landmarkData[2, 0], 2) + System.Math.Pow(y_new - half_width, 2) + System.Math.Pow(half_length, 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u;
                            double v;
                            u = (length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[2, 1] - y_new, landmarkLocation[2, 0] - x_new) - landmarkData[2, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new11 = x_new;
                            y_new11 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new11 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 12
                    // Pair 4/6 mirrors pair 0/2 on the x = -half_length edge. It solves x from
                    // landmark 4's circle with the negative-length quadratic.
                    if (landmarkPresent[4] && landmarkPresent[6])
                    {
                        y_new = (System.Math.Pow(landmarkData[4, 0], 2) - System.Math.Pow(landmarkData[6, 0], 2) + System.Math.Pow(half_width, 2) - 1.1025);
                        y_new = y_new / (width + 2.1);
                        double data = -System.Math.Pow(landmarkData[4, 0], 2) + System.Math.Pow(y_new + 1.05, 2) + System.Math.Pow(half_length, 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u;
                            double v;
                            u = (-length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (-length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new12 = x_new;
                            y_new12 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new12 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 13
                    // Pair 5/7 mirrors pair 1/3 on the x = -half_length edge. It takes x from
                    // landmark 5's circle, centred at y = 1.05.
                    if (landmarkPresent[5] && landmarkPresent[7])
                    {
                        y_new = (System.Math.Pow(landmarkData[7, 0], 2) - System.Math.Pow(landmarkData[5, 0], 2) - System.Math.Pow(half_width, 2) + 1.1025);
                        y_new = y_new / (width + 2.1);
                        double data = -System.Math.Pow(landmarkData[5, 0], 2) + System.Math.Pow(y_new - 1.05, 2) + System.Math.Pow(half_length, 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u;
                            double v;
                            u = (-length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (-length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[5, 1] - y_new, landmarkLocation[5, 0] - x_new) - landmarkData[5, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new13 = x_new;
                            y_new13 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new13 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region localization code 14
                    // Pair 6/7 mirrors pair 2/3: y = (d7² - d6²)/(2·width), then x comes from
                    // landmark 6's circle on the x = -half_length edge.
                    if (landmarkPresent[6] && landmarkPresent[7])
                    {
                        y_new = (System.Math.Pow(landmarkData[7, 0], 2) - System.Math.Pow(landmarkData[6, 0], 2));
                        y_new = y_new / (width * 2);
                        double data = -System.Math.Pow(landmarkData[6, 0], 2) + System.Math.Pow(y_new - half_width, 2) + System.Math.Pow(half_length, 2);
                        if (data < System.Math.Pow(half_length, 2))
                        {
                            double u;
                            double v;
                            u = (-length + System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            v = (-length - System.Math.Sqrt(System.Math.Pow(length, 2) - 4 * (data))) / 2;
                            if (System.Math.Abs(u) < System.Math.Abs(v))
                                x_new = u;
                            else
                                x_new = v;
                            theta_new = System.Math.Atan2(landmarkLocation[6, 1] - y_new, landmarkLocation[6, 0] - x_new) - landmarkData[6, 1];
                            ReSample();
                            confidenceLevel = 2;
                            x_new14 = x_new;
                            y_new14 = y_new;
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            t_new14 = theta_new2;
                            if (theta_new2 < .28)
                                zConflict1 = true;
                            else if (theta_new2 > 6.0)
                                zConflict2 = true;
                            else { }
                            flagCounter++;
                        }
                    }
                    #endregion
                    #region Final Estimation of X_new Y_new Theta_new
                    // With at least one accepted pair, the slots are averaged, filtered and
                    // mirrored for side. Otherwise the else branch puts back the pose saved before
                    // the pairs.
                    if (flagCounter > 0)
                    {
                        FlagNotFoundCounter = 0;
                        // Unaccepted slots hold 0, so these sums over all fourteen slots divided
                        // by flagCounter are the means of the accepted pairs only. For example,
                        // two pairs giving x = 2.0 and 2.4 average to 2.2.
                        input1 = (x_new1 + x_new2 + x_new3 + x_new4 + x_new5 + x_new6 + x_new7 + x_new8 + x_new9 + x_new10 + x_new11 + x_new12 + x_new13 + x_new14) / flagCounter;
                        input2 = (y_new1 + y_new2 + y_new3 + y_new4 + y_new5 + y_new6 + y_new7 + y_new8 + y_new9 + y_new10 + y_new11 + y_new12 + y_new13 + y_new14) / flagCounter;
                        // When headings straddle the wrap, for example 0.1 and 6.2 rad, their
                        // plain mean of 3.15 would point almost the opposite way, so the heading
                        // is set to 0 instead. A heading near 0 together with one in the middle
                        // range is still averaged plainly.
                        if (zConflict1 && zConflict2)
                            theta_new2 = 0;
                        else theta_new2 = (t_new1 + t_new2 + t_new3 + t_new4 + t_new5 + t_new6 + t_new7 + t_new8 + t_new9 + t_new10 + t_new11 + t_new12 + t_new13 + t_new14) / flagCounter;
                        #region kalman Filter
                        // The error term shrinks on every update, so it is lifted back to .09 once
                        // it falls below .03; this keeps the gain from fading toward zero. From
                        // 1.0 it runs 0.088, 0.046, 0.031 and 0.024 over four updates, and the
                        // fifth update starts again from .09.
                        if (ce1 < .03)
                        {
                            ce1 = .09;
                        }
                        ps1 = cs1;
                        pe1 = ce1;
                        // Standard scalar gain P/(P + R), with R fixed at .0965. From ce1 = 1.0
                        // the first gain is 1/1.0965 ≈ 0.912; from .09 it is about 0.483.
                        kg1 = ce1 / (ce1 + (.0965));
                        // The estimate moves the gain's fraction of the way toward the
                        // measurement. With cs1 = 0, input1 = 2.0 and a gain of 0.912, cs1 becomes
                        // about 1.82.
                        cs1 = ps1 + kg1 * (input1 - ps1);
                        // The error falls by the factor (1 - gain). The y filter below follows the
                        // same steps with its own state.
                        ce1 = (1 - kg1) * pe1;
                        
                        if (ce2 < .03)
                        {
                            ce2 = .09;
                        }
                        ps2 = cs2;
                        pe2 = ce2;
                        kg2 = ce2 / (ce2 + (.0965));
                        cs2 = ps2 + kg2 * (input2 - ps2);
                        ce2 = (1 - kg2) * pe2;
                        
                        // The published pose takes the filtered values. cs1 and cs2 stay in the
                        // landmark-table frame, so the mirroring below changes only x_new, y_new
                        // and theta_new2.
                        x_new = cs1;
                        y_new = cs2;

                        // For a right-side team, x and y are negated, the heading is turned by π
                        // and then wrapped back above 0. For example, a heading of 1.0 becomes 1.0
                        // - π ≈ -2.14, which wraps to about 4.14.
                        if (mySide == FieldSide.Right)
                        {
                            x_new = -1 * x_new;
                            y_new = -1 * y_new;
                            theta_new2 -= Math.PI;
                            if (theta_new2 < 0)
                                theta_new2 = 2 * Math.PI + theta_new2;
                        }
                        #endregion
                    }
                  else
                    {
                        // No pair was solvable: the miss is counted and the pose saved before the
                        // pairs is put back, undoing their scratch writes. theta_new and
                        // theta_new2 keep their earlier values.
                        FlagNotFoundCounter++;
                        x_new = prevX;
                        y_new = prevY;
                    }
                    #endregion
                    // Sentinels for the single-landmark path. 1000 fails every later test for a
                    // length under 17. NaN for x2, y2, MyX and MyY fails the equality tests and
                    // the final NaN checks. Together they stop values from an earlier call from
                    // being reused.
                    lineLength = 1000;
                    distFrmEndPnt = 1000;
                    distFrmEndPnt2 = 1000;
                    x2 = y2 = double.NaN;
                    MyX = MyY = double.NaN;
                    // The single-landmark path runs only when the perception lists exactly one
                    // landmark and at least one line. A perception with two or more landmarks
                    // relies on the pair path alone.
                    if (state.VisibleLines != null && state.VisibleLines.Count() > 0 &&
                        state.LandmarkPositions != null && state.LandmarkPositions.Count() == 1)
                    {
                        // Landmarks 0, 1, 4 and 5 are matched to a line that passes through them;
                        // landmarks 2, 3, 6 and 7 to a line that ends at them. With only one
                        // landmark listed, at most one of these blocks runs.
                        if (landmarkPresent[0])
                        {
                            x1 = landmarkLocation[0, 0];
                            y1 = landmarkLocation[0, 1];
                            // The landmark's polar reading becomes a point in the robot's own
                            // frame. Distances between such points equal field distances whatever
                            // the robot's heading.
                            double land1x = landmarkData[0, 0] * Math.Cos(landmarkData[0, 1]);
                            double land1y = landmarkData[0, 0] * Math.Sin(landmarkData[0, 1]);
                            Console.Write("Landmark 0 == ");
                            foreach (VisibleLine a in state.VisibleLines)
                            {
                                // Each line's endpoints are converted the same way. The first line
                                // that passes every test ends the search through break.
                                x1_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                y1_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                x2_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                y2_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                // The landmark is on the line through the endpoints when its
                                // fractional position along x equals its fractional position along
                                // y; a difference under .25 is accepted. If the endpoints share an
                                // x or a y, the division by zero gives an infinity or NaN, the
                                // test is false and the line is skipped.
                                if (Math.Abs((land1x - x1_line) / (x2_line - x1_line) - (land1y - y1_line) / (y2_line - y1_line)) < .25)
                                {
                                    //PS1 and PS2; bi=distance from landmark to end points
                                    dist1 = Math.Sqrt(Math.Pow(land1x - x1_line, 2) + Math.Pow(land1y - y1_line, 2));    //from end1 to land1
                                    dist2 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));   //from end2 to land1
                                    // The landmark must also lie strictly between the endpoints in
                                    // y. The endpoint farther from it is then chosen, so
                                    // lineLength is the longer piece. For example, dist1 = 3 and
                                    // dist2 = 7 pick End2, with lineLength 7.
                                    if ((land1y > y1_line && land1y < y2_line) || (land1y < y1_line && land1y > y2_line)) 
                                    {
                                        if (dist1 < dist2)
                                        {
                                            distFrmEndPnt = a.End2.Distance;
                                            endPointAngle = a.End2.Theta.Radians;
                                            lineLength = dist2;
                                            break;
                                        }
                                        else
                                        {
                                            distFrmEndPnt = a.End1.Distance;
                                            endPointAngle = a.End1.Theta.Radians;
                                            lineLength = dist1;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The far endpoint is accepted only if the piece is longer than .5 and
                            // both the piece and the robot's distance to the endpoint are under
                            // 17. It is placed at the landmark's x, at y1 - lineLength when its
                            // bearing is smaller than the landmark's, and at y1 + lineLength
                            // otherwise.
                            if (lineLength < 17 && lineLength > .5 && distFrmEndPnt < 17)
                            {
                                if (endPointAngle < landmarkData[0, 1])
                                { 
                                    y2 = y1 - lineLength;
                                    x2 = x1;
                                   }
                                else
                                {
                                    y2 = y1 + lineLength;
                                    x2 = x1;
                                   }
                               // land1d and land2d become the two circle radii for the solving
                               // step after these blocks.
                               land1d = landmarkData[0, 0];
                               land2d = distFrmEndPnt;
                            }
                        }
                        // Landmark 1 follows exactly the steps of landmark 0, including the same
                        // up/down choice by bearing.
                        if (landmarkPresent[1])
                        {
                            x1 = landmarkLocation[1, 0];
                            y1 = landmarkLocation[1, 1];
                            double land1x = landmarkData[1, 0] * Math.Cos(landmarkData[1, 1]);
                            double land1y = landmarkData[1, 0] * Math.Sin(landmarkData[1, 1]);
                            Console.Write("Landmark 1 == ");
                            foreach (VisibleLine a in state.VisibleLines)
                            {
                                x1_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                y1_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                x2_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                y2_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                if (Math.Abs((land1x - x1_line) / (x2_line - x1_line) - (land1y - y1_line) / (y2_line - y1_line)) < .25)
                                {
                                    dist1 = Math.Sqrt(Math.Pow(land1x - x1_line, 2) + Math.Pow(land1y - y1_line, 2));
                                    dist2 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));

                                    if ((land1y > y1_line && land1y < y2_line) || (land1y < y1_line && land1y > y2_line)) 
                                    {
                                        if (dist1 < dist2)
                                        {
                                            distFrmEndPnt = a.End2.Distance;
                                            endPointAngle = a.End2.Theta.Radians;
                                            lineLength = dist2;
                                            break;
                                        }
                                        else
                                        {
                                            distFrmEndPnt = a.End1.Distance;
                                            endPointAngle = a.End1.Theta.Radians;
                                            lineLength = dist1;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (lineLength < 17 && lineLength > .5 && distFrmEndPnt < 17)
                            {
                                if (endPointAngle < landmarkData[1, 1])
                                {
                                    y2 = y1 - lineLength;
                                    x2 = x1;
                                }
                                else
                                {
                                    y2 = y1 + lineLength;
                                    x2 = x1;
                                }
                                land1d = landmarkData[1, 0];
                                land2d = distFrmEndPnt;
                            }
                        }
                        // For corner landmark 2, a line counts only when one endpoint's measured
                        // distance is within .25 of the landmark's; that endpoint is taken as the
                        // landmark itself. dist1 is then measured to the other endpoint.
                        if (landmarkPresent[2])
                        {
                            x1 = landmarkLocation[2, 0];
                            y1 = landmarkLocation[2, 1];
                            double land1x = landmarkData[2, 0] * Math.Cos(landmarkData[2, 1]);
                            double land1y = landmarkData[2, 0] * Math.Sin(landmarkData[2, 1]);
                            Console.Write("Landmark 2 == ");
                            foreach (VisibleLine a in state.VisibleLines)
                            {
                                x1_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                y1_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                x2_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                y2_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                if (Math.Abs((land1x - x1_line) / (x2_line - x1_line) - (land1y - y1_line) / (y2_line - y1_line)) < .25)
                                {
                                    if (Math.Abs(a.End1.Distance - landmarkData[2, 0]) < .25)
                                    {
                                        
                                        // Here End1 is the matched endpoint, so dist1 runs from
                                        // the landmark to End2, the far end.
                                        dist1 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));

                                        // Primary acceptance: the far end is between .5 and 17
                                        // from the landmark and under 17 from the robot. Otherwise
                                        // the fallback needs both endpoints at least 13 from the
                                        // robot and a piece longer than .5.
                                        if (dist1 < 17 && dist1 > .5 && a.End2.Distance < 17)
                                        {
                                            distFrmEndPnt = a.End2.Distance;
                                            distFrmEndPnt2 = a.End1.Distance;
                                            endPointAngle = a.End2.Theta.Radians;
                                            lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                            break;
                                        }
                                        else if (a.End2.Distance >= 13)
                                        {
                                            if (a.End1.Distance >= 13 && dist1>.5)
                                            {
                                                distFrmEndPnt = a.End2.Distance;
                                                distFrmEndPnt2 = a.End1.Distance;
                                                endPointAngle = a.End2.Theta.Radians;
                                                lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                                break;
                                            }
                                        }
                                    }
                                    else if (Math.Abs(a.End2.Distance - landmarkData[2, 0]) < .25)
                                    {
                                        // When End2 is the matched endpoint, the local copies are
                                        // swapped so that x2_line and y2_line hold End1, the far
                                        // end, and dist1 measures to it.
                                        x1_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                        y1_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                        x2_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                        y2_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                        dist1 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));
                                       
                                        if (dist1 < 17 && dist1 > .5 && a.End1.Distance < 17)
                                        {
                                            distFrmEndPnt = a.End1.Distance;
                                            distFrmEndPnt2 = a.End2.Distance;
                                            endPointAngle = a.End1.Theta.Radians;
                                            lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                            break;
                                        }
                                        else if (a.End1.Distance >= 13)
                                        {
                                           if (a.End2.Distance >= 13 && dist1>.5)
                                            {
                                                distFrmEndPnt = a.End1.Distance;
                                                distFrmEndPnt2 = a.End2.Distance;
                                                endPointAngle = a.End1.Theta.Radians;
                                                lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // The sign of the far endpoint's bearing picks the edge. A negative
                            // sign places the point at y1 - lineLength on the landmark's x;
                            // otherwise it goes at x1 - lineLength on the landmark's y. The
                            // else-if repeats this placement for the far-range fallback.
                            if (lineLength < 17 && lineLength > .5 && distFrmEndPnt < 17)
                            {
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
                            else if (distFrmEndPnt >= 13 && distFrmEndPnt2 >= 13 && lineLength > .5)
                            {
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
                        // Landmark 3 repeats the corner matching of landmark 2; only the final
                        // placement differs.
                        if (landmarkPresent[3])
                        {
                            x1 = landmarkLocation[3, 0];
                            y1 = landmarkLocation[3, 1];
                            double land1x = landmarkData[3, 0] * Math.Cos(landmarkData[3, 1]);
                            double land1y = landmarkData[3, 0] * Math.Sin(landmarkData[3, 1]);
                            Console.Write("Landmark 3 == ");
                            foreach (VisibleLine a in state.VisibleLines)
                            {
                                x1_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                y1_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                x2_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                y2_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                if (Math.Abs((land1x - x1_line) / (x2_line - x1_line) - (land1y - y1_line) / (y2_line - y1_line)) < .25)
                                {
                                    if (Math.Abs(a.End1.Distance - landmarkData[3, 0]) < .25)
                                    {
                                        dist1 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));
                                        if (dist1 < 17 && dist1 >.5 && a.End2.Distance < 17)
                                        {
                                            distFrmEndPnt = a.End2.Distance;
                                            endPointAngle = a.End2.Theta.Radians;
                                            distFrmEndPnt2 = a.End1.Distance;
                                            lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                            break;
                                        }
                                        else if (a.End2.Distance >= 13)
                                        {
                                            if (a.End1.Distance >= 13 && dist1 > .5)
                                            {
                                                distFrmEndPnt = a.End2.Distance;
                                                endPointAngle = a.End2.Theta.Radians;
                                                distFrmEndPnt2 = a.End1.Distance;
                                                lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                                break;
                                            }
                                        }
                                    }
                                    else if (Math.Abs(a.End2.Distance - landmarkData[3, 0]) < .25)
                                    {
                                        x1_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                        y1_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                        x2_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                        y2_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                        dist1 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));
                                        if (dist1 < 17 && dist1 >.5 && a.End1.Distance < 17)
                                        {
                                            distFrmEndPnt = a.End1.Distance;
                                            endPointAngle = a.End1.Theta.Radians;
                                            distFrmEndPnt2 = a.End2.Distance;
                                            lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                            break;
                                        }
                                        else if (a.End1.Distance >= 13)
                                        {
                                           if (a.End1.Distance >= 13 && dist1 > .5)
                                            {
                                                distFrmEndPnt = a.End1.Distance;
                                                endPointAngle = a.End1.Theta.Radians;
                                                distFrmEndPnt2 = a.End2.Distance;
                                                lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (lineLength < 17 && lineLength > .5 && distFrmEndPnt < 17)
                            {
                                // For landmark 3, a negative far-endpoint bearing places the point
                                // at x1 - lineLength on the landmark's y; otherwise it goes at y1
                                // + lineLength on the landmark's x.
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
                            else if (distFrmEndPnt >= 13 && distFrmEndPnt2 >= 13 && lineLength > .5)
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
                        // Landmarks 4 and 5 reuse the through-line matching of landmarks 0 and 1
                        // with the up/down choice reversed. A far-endpoint bearing smaller than
                        // the landmark's gives y1 + lineLength.
                        if (landmarkPresent[4])
                        {
                            x1 = landmarkLocation[4, 0];
                            y1 = landmarkLocation[4, 1];
                             double land1x = landmarkData[4, 0] * Math.Cos(landmarkData[4, 1]);
                            double land1y = landmarkData[4, 0] * Math.Sin(landmarkData[4, 1]);
                            Console.Write("Landmark 4 == ");
                            foreach (VisibleLine a in state.VisibleLines)
                            {
                                x1_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                y1_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                x2_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                y2_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                if (Math.Abs((land1x - x1_line) / (x2_line - x1_line) - (land1y - y1_line) / (y2_line - y1_line)) < .25)
                                {
                                    dist1 = Math.Sqrt(Math.Pow(land1x - x1_line, 2) + Math.Pow(land1y - y1_line, 2));
                                    dist2 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));

                                    if ((land1y > y1_line && land1y < y2_line) || (land1y < y1_line && land1y > y2_line)) 
                                    {
                                        if (dist1 < dist2)
                                        {
                                            distFrmEndPnt = a.End2.Distance;
                                            endPointAngle = a.End2.Theta.Radians;
                                            lineLength = dist2;
                                            break;
                                        }
                                        else
                                        {
                                            distFrmEndPnt = a.End1.Distance;
                                            endPointAngle = a.End1.Theta.Radians;
                                            lineLength = dist1;
                                            break;
                                        }
                                        
                                    }
                                }
                            }
                            if (lineLength < 17 && lineLength > .5 && distFrmEndPnt < 17)
                            {
                                if (endPointAngle < landmarkData[4, 1])
                                {
                                    y2 = y1 + lineLength;
                                    x2 = x1;
                                }
                                else
                                {
                                    y2 = y1 - lineLength;
                                    x2 = x1;
                                }
                                land1d = landmarkData[4, 0];
                                land2d = distFrmEndPnt;
                            }
                        }
                        // Landmark 5 follows exactly the steps of landmark 4.
                        if (landmarkPresent[5])
                        {
                            x1 = landmarkLocation[5, 0];
                            y1 = landmarkLocation[5, 1];
                            double land1x = landmarkData[5, 0] * Math.Cos(landmarkData[5, 1]);
                            double land1y = landmarkData[5, 0] * Math.Sin(landmarkData[5, 1]);
                            Console.Write("Landmark 5 == ");
                            foreach (VisibleLine a in state.VisibleLines)
                            {
                                x1_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                y1_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                x2_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                y2_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                if (Math.Abs((land1x - x1_line) / (x2_line - x1_line) - (land1y - y1_line) / (y2_line - y1_line)) < .25)
                                {
                                    dist1 = Math.Sqrt(Math.Pow(land1x - x1_line, 2) + Math.Pow(land1y - y1_line, 2));
                                    dist2 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));

                                    if ((land1y > y1_line && land1y < y2_line) || (land1y < y1_line && land1y > y2_line)) 
                                    {
                                        if (dist1 < dist2)
                                        {
                                            distFrmEndPnt = a.End2.Distance;
                                            endPointAngle = a.End2.Theta.Radians;
                                            lineLength = dist2;
                                            break;
                                        }
                                        else
                                        {
                                            distFrmEndPnt = a.End1.Distance;
                                            endPointAngle = a.End1.Theta.Radians;
                                            lineLength = dist1;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (lineLength < 17 && lineLength > .5 && distFrmEndPnt < 17)
                            {
                                if (endPointAngle < landmarkData[5, 1])
                                {
                                    y2 = y1 + lineLength;
                                    x2 = x1;
                                }
                                else
                                {
                                    y2 = y1 - lineLength;
                                    x2 = x1;
                                }
                                land1d = landmarkData[5, 0];
                                land2d = distFrmEndPnt;
                            }
                        }
                        // Landmark 6 repeats the corner matching of landmark 2; only the final
                        // placement differs.
                        if (landmarkPresent[6])
                        {
                            x1 = landmarkLocation[6, 0];
                            y1 = landmarkLocation[6, 1];
                            double land1x = landmarkData[6, 0] * Math.Cos(landmarkData[6, 1]);
                            double land1y = landmarkData[6, 0] * Math.Sin(landmarkData[6, 1]);
                            Console.Write("Landmark 6 == ");
                            foreach (VisibleLine a in state.VisibleLines)
                            {
                                x1_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                y1_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                x2_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                y2_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                if (Math.Abs((land1x - x1_line) / (x2_line - x1_line) - (land1y - y1_line) / (y2_line - y1_line)) < .25)
                                {
                                    if (Math.Abs(a.End1.Distance - landmarkData[6, 0]) < .25)
                                    {
                                        
                                        dist1 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));
                                        if (dist1 < 17 && dist1>.5 && a.End2.Distance < 17)
                                        {
                                            distFrmEndPnt = a.End2.Distance;
                                            endPointAngle = a.End2.Theta.Radians;
                                            distFrmEndPnt2 = a.End1.Distance;
                                            lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                            break;
                                        }
                                        else if (a.End2.Distance >= 13)
                                        {
                                            if (a.End1.Distance >= 13 && dist1>.5)
                                            {
                                                distFrmEndPnt = a.End2.Distance;
                                                endPointAngle = a.End2.Theta.Radians;
                                                distFrmEndPnt2 = a.End1.Distance;
                                                lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                                break;
                                            }
                                        }
                                    }
                                    else if (Math.Abs(a.End2.Distance - landmarkData[6, 0]) < .25)
                                    {
                                        x1_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                        y1_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                        x2_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                        y2_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                        dist1 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));
                                        if (dist1 < 17 && dist1>.5 && a.End1.Distance < 17)
                                        {
                                            distFrmEndPnt = a.End1.Distance;
                                            endPointAngle = a.End1.Theta.Radians;
                                            distFrmEndPnt2 = a.End2.Distance;
                                            lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                            break;
                                        }
                                        else if(a.End1.Distance >= 13)
                                        {
                                            if (a.End2.Distance >= 13 && dist1>.5)
                                            {
                                                distFrmEndPnt = a.End1.Distance;
                                                endPointAngle = a.End1.Theta.Radians;
                                                distFrmEndPnt2 = a.End2.Distance;
                                                lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (lineLength < 17 && lineLength > .5 && distFrmEndPnt < 17)
                            {
                                // For landmark 6, a negative far-endpoint bearing places the point
                                // at x1 + lineLength on the landmark's y; otherwise it goes at y1
                                // - lineLength on the landmark's x.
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
                            else if (distFrmEndPnt >= 13 && distFrmEndPnt2 >= 13 && lineLength > .5)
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
                        // Landmark 7 repeats the corner matching of landmark 2; only the final
                        // placement differs.
                        if (landmarkPresent[7])
                        {
                            x1 = landmarkLocation[7, 0];
                            y1 = landmarkLocation[7, 1];
                             double land1x = landmarkData[7, 0] * Math.Cos(landmarkData[7, 1]);
                            double land1y = landmarkData[7, 0] * Math.Sin(landmarkData[7, 1]);
                            Console.Write("Landmark 7 == ");
                            foreach (VisibleLine a in state.VisibleLines)
                            {
                                x1_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                y1_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                x2_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                y2_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                if (Math.Abs((land1x - x1_line) / (x2_line - x1_line) - (land1y - y1_line) / (y2_line - y1_line)) < .25)
                                {
                                    if (Math.Abs(a.End1.Distance - landmarkData[7, 0]) < .25)
                                    {
                                        dist1 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));
                                        if (dist1 < 17 && dist1>.5 && a.End2.Distance < 17)
                                        {
                                            distFrmEndPnt = a.End2.Distance;                   //this is the distance from endpoition of line to the player
                                            endPointAngle = a.End2.Theta.Radians;             //end point angle;
                                            distFrmEndPnt2 = a.End1.Distance;
                                            lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                            break;
                                        }
                                        else if (a.End2.Distance >= 13)
                                        {
                                            if (a.End1.Distance >= 13 && dist1>.5)
                                            {
                                                distFrmEndPnt = a.End2.Distance;                   //this is the distance from endpoition of line to the player
                                                endPointAngle = a.End2.Theta.Radians;             //end point angle;
                                                distFrmEndPnt2 = a.End1.Distance;
                                                lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                                break;
                                            }
                                        }
                                    }
                                    else if (Math.Abs(a.End2.Distance - landmarkData[7, 0]) < .25)
                                    {
                                        x1_line = a.End2.Distance * Math.Cos(a.End2.Theta.Radians);
                                        y1_line = a.End2.Distance * Math.Sin(a.End2.Theta.Radians);
                                        x2_line = a.End1.Distance * Math.Cos(a.End1.Theta.Radians);
                                        y2_line = a.End1.Distance * Math.Sin(a.End1.Theta.Radians);
                                        dist1 = Math.Sqrt(Math.Pow(land1x - x2_line, 2) + Math.Pow(land1y - y2_line, 2));
                                        if (dist1 < 17 && dist1>.5 && a.End1.Distance < 17)
                                        {
                                            distFrmEndPnt = a.End1.Distance;
                                            endPointAngle = a.End1.Theta.Radians;
                                            distFrmEndPnt2 = a.End2.Distance;
                                            lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                            break;
                                        }
                                        else if (a.End1.Distance >= 13)
                                        {
                                           if (a.End1.Distance >= 13 && dist1 > .5)
                                            {
                                                distFrmEndPnt = a.End1.Distance;
                                                endPointAngle = a.End1.Theta.Radians;
                                                distFrmEndPnt2 = a.End2.Distance;
                                                lineLength = dist1; //dist1 = distance between rotated landmark and end of line. Distance between robot and line then
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (lineLength < 17 && lineLength > .5 && distFrmEndPnt < 17)
                            {
                                // For landmark 7, a negative far-endpoint bearing places the point
                                // at y1 + lineLength on the landmark's x; otherwise it goes at x1
                                // + lineLength on the landmark's y.
                                if (endPointAngle < 0)
                                {
                                    y2 = y1 + lineLength;   //y cordinate of first endpoint of line
                                    x2 = x1;           //x cordinate of first endpoint of line
                                }
                                else
                                {
                                    x2 = x1 + lineLength;
                                    y2 = y1;
                                }
                                land1d = landmarkData[7, 0];
                                land2d = distFrmEndPnt;
                            }
                            else if (distFrmEndPnt >= 13 && distFrmEndPnt2 >= 13 && lineLength > .5)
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
                        // The two known points share x, so the robot is at an intersection of two
                        // circles centred on a vertical segment. Subtracting them gives MyY
                        // linearly, and MyX then comes from a quadratic. x2 and y2 are cleared
                        // before the line search, so only a point accepted in this call can reach
                        // this test.
                        if (x1 == x2 && (y1 - y2) != 0)
                        {
                            // Worked example with half_length 15: landmark 1 at (15, 1.05), with
                            // the far end placed 10 below it at y2 = -8.95, and the robot at (0,
                            // 0). land1d² = 226.1025 and land2d² = 225 + 80.1025 = 305.1025. MyY =
                            // (226.1025 - 305.1025 - 1.1025 + 80.1025)/(2·(-10)) = 0.
                            MyY = (Math.Pow(land1d, 2) - Math.Pow(land2d, 2) - y1 * y1 + y2 * y2) / (2.0 * (y2 - y1));
                            double a = 1;
                            double b = -2.0 * x1;
                            // MyX solves (x - x1)² + (MyY - y1)² = land1d², written as x² + b·x +
                            // c = 0 with a = 1. Continuing the example, b = -30 and c = 225 +
                            // 1.1025 - 226.1025 = 0.
                            double c = x1 * x1 + (MyY - y1) * (MyY - y1) - Math.Pow(land1d, 2);
                            // A negative discriminant means the circles do not meet.
                            // nullValueFound then blocks the filter update below.
                            if (b * b < 4 * c)
                            {
                                nullValueFound = true;
                            }
                                
                            else
                            {
                                nullValueFound = false;
                                // x11 is the larger root and MyX the smaller. The smaller is kept
                                // unless it falls outside [landmarkLocation[5, 0],
                                // landmarkLocation[1, 0]], the table's x range. In the example the
                                // roots are 30 and 0, and 0 is kept.
                                double x11 = (-b + Math.Sqrt((b * b) - (4.0 * a * c))) / (2.0 * a);
                                MyX = (-b - Math.Sqrt((b * b) - (4.0 * a * c))) / (2.0 * a);
                                if (MyX > landmarkLocation[1, 0] || MyX < landmarkLocation[5, 0])
                                {
                                    MyX = x11;
                                }
                            }
                        } 
                        // Same solve with the roles swapped, for a second point on the landmark's
                        // y: subtracting the circles gives MyX, and the quadratic gives MyY.
                        if (y1 == y2 && (x2 - x1) != 0)
                        {
                            // MyX = (land1d² - land2d² + x2² - x1²)/(2(x2 - x1)) follows from
                            // subtracting two circles whose centres share a y.
                            MyX = (Math.Pow(land1d, 2) - Math.Pow(land2d, 2) + x2 * x2 - x1 * x1) / (2 * (x2 - x1));
                            double a = 1;
                            double b = -2.0 * y1;
                            double c = y1 * y1 - Math.Pow(land1d, 2) + (MyX - x1) * (MyX - x1);
                            if (b * b < 4 * c)
                            {
                                nullValueFound = true;
                            }
                            
                            else
                            {
                                nullValueFound = false;
                                double y11 = (-b + Math.Sqrt((b * b) - (4.0 * a * c))) / (2.0 * a);
                                MyY = (-b - Math.Sqrt((b * b) - (4.0 * a * c))) / (2.0 * a);
                                // The smaller y root is kept unless it lies outside
                                // [landmarkLocation[3, 1], landmarkLocation[2, 1]], the table's y
                                // range.
                                if (MyY > landmarkLocation[2, 1] || MyY < landmarkLocation[3, 1])
                                {
                                    MyY = y11;
                                }
                            }
                        } 
                        // Only a real intersection with a piece length between .5 and 17 reaches
                        // the filter. The length test also stops the untouched 1000 sentinel,
                        // which meets the far-range fallback conditions when no line matched.
                        if (!nullValueFound && !double.IsNaN(MyX) && !double.IsNaN(MyY) && lineLength < 17 && lineLength>.5)
                        {
                            #region kalman Filter
                            // Same filter update as the pair path, fed with the circle solution
                            // instead of a mean. It shares cs1, cs2 and their error terms, so both
                            // paths smooth a single track.
                            if (ce1 < .03)
                            {
                                ce1 = .09;
                            }
                            ps1 = cs1;
                            pe1 = ce1;
                            kg1 = ce1 / (ce1 + (.0965));
                            cs1 = ps1 + kg1 * (MyX - ps1);
                            ce1 = (1 - kg1) * pe1;

                            if (ce2 < .03)
                            {
                                ce2 = .09;
                            }
                            ps2 = cs2;
                            pe2 = ce2;
                            kg2 = ce2 / (ce2 + (.0965));
                            cs2 = ps2 + kg2 * (MyY - ps2);
                            ce2 = (1 - kg2) * pe2;

                            // The pose takes the filtered values before the heading is derived
                            // from them, so the heading matches the smoothed position rather than
                            // the raw intersection.
                            x_new = cs1;
                            y_new = cs2;
                            // Heading is taken from the first present landmark. With exactly one
                            // landmark in the perception, this is that one.
                            if (landmarkPresent[0])
                            {
                                theta_new = System.Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
                            }
                            else if (landmarkPresent[1])
                            {
                                theta_new = System.Math.Atan2(landmarkLocation[1, 1] - y_new, landmarkLocation[1, 0] - x_new) - landmarkData[1, 1];
                            }
                            else if (landmarkPresent[2])
                            {
                                theta_new = System.Math.Atan2(landmarkLocation[2, 1] - y_new, landmarkLocation[2, 0] - x_new) - landmarkData[2, 1];
                            }
                            else if (landmarkPresent[3])
                            {
                                theta_new = System.Math.Atan2(landmarkLocation[3, 1] - y_new, landmarkLocation[3, 0] - x_new) - landmarkData[3, 1];
                            }
                            else if (landmarkPresent[4])
                            {
                                theta_new = System.Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
                            }
                            else if (landmarkPresent[5])
                            {
                                theta_new = System.Math.Atan2(landmarkLocation[5, 1] - y_new, landmarkLocation[5, 0] - x_new) - landmarkData[5, 1];
                            }
                            else if (landmarkPresent[6])
                            {
                                theta_new = System.Math.Atan2(landmarkLocation[6, 1] - y_new, landmarkLocation[6, 0] - x_new) - landmarkData[6, 1];
                            }
                            else if (landmarkPresent[7])
                            {
                                theta_new = System.Math.Atan2(landmarkLocation[7, 1] - y_new, landmarkLocation[7, 0] - x_new) - landmarkData[7, 1];
                            }
                            
                            // Wrapped and mirrored as in the pair path. A single heading needs no
                            // wrap-conflict check.
                            theta_new -= headAngle;
                            if (theta_new < 0)
                                theta_new2 = 2 * Math.PI + theta_new;
                            else
                                theta_new2 = theta_new;
                            if (mySide == FieldSide.Right)
                            {
                                x_new = -1 * x_new;
                                y_new = -1 * y_new;
                                theta_new2 -= Math.PI;
                                if (theta_new2 < 0)
                                    theta_new2 = 2 * Math.PI + theta_new2;
                            }
                            #endregion
                        }
                    }
                }
                // Runs at the end of every call that does not throw, whether or not the pose
                // changed.
                previous_theta2 = theta_new2;
            }
            catch (Exception e)
            {
                // Any exception is logged with the simulation time. Fields written before the
                // throw keep their new values, so the pose can be partly updated.
                Console.WriteLine(" In localizer Error:" + e.Message + " Source :" + e.Source + " All is because: " + e.ToString() + " Time " + state.SimulationTime.Seconds);
            }
        }
        /// <summary>
        /// Scatters every particle around the current x_new, y_new. Each offset is r.Next(-50,
        /// 50)/100: an integer from -50 to 49 divided by 100, so from -0.50 to 0.49 in steps of
        /// 0.01. localize calls it right after each pair's raw solution.
        /// </summary>
        public void ReSample()
        {
            for (int i = 0; i < particleSize; i++)
            {
                // The cast to double before dividing keeps the fraction; integer division would
                // make every offset 0.
                particles[i, 0] = (x_new + ((double)r.Next(-50, 50) / 100));
                particles[i, 1] = (y_new + ((double)r.Next(-50, 50) / 100));
            }
        }
        /// <summary>
        /// One particle-filter step against landmark ind located at (x, y). Every particle moves
        /// velocity along theta_new and is scored by how far its distance to (x, y) is from the
        /// measured distance in landmarkData[ind, 0]. x_new and y_new become the score-weighted
        /// mean, and the heading is derived again as in localize, without side mirroring.
        /// </summary>
        public void PredictionOnePoint(int ind, double x, double y, double headAngle)
        {
            double max = 0;
            double sum = 0;
            avg_x = 0;
            avg_y = 0;
            for (int i = 0; i < particleSize; i++)
            {
                // Motion uses theta_new, the raw unwrapped heading; cos and sin accept it at any
                // range.
                particles[i, 0] = particles[i, 0] + velocity * Math.Cos(theta_new);
                particles[i, 1] = particles[i, 1] + velocity * Math.Sin(theta_new);
                double distance = Math.Sqrt(Math.Pow(particles[i, 0] - x, 2) + Math.Pow(particles[i, 1] - y, 2));
                // Squared range error. max tracks the largest error so the weights can be formed
                // by inverting against it.
                error[i] = Math.Pow(landmarkData[ind, 0] - distance, 2);
                if (max < error[i])
                    max = error[i];
            }

            for (int i = 0; i < particleSize; i++)
            {
                // Weight = max - error, so the worst particle gets 0 and better ones get more. For
                // example, errors 0.1, 0.4 and 0.9 give weights 0.8, 0.5 and 0, summing to 1.3.
                error[i] = max - error[i];
                sum += error[i];
            }

            for (int i = 0; i < particleSize; i++)
            {
                // Normalizing makes the weights sum to 1; in the example they are 0.615, 0.385 and
                // 0. If every particle has the same error, every weight and the sum are 0, and the
                // 0/0 yields NaN for x_new and y_new.
                error[i] = error[i] / sum;
                avg_x += particles[i, 0] * error[i];
                avg_y += particles[i, 1] * error[i];
            }
            x_new = avg_x;
            y_new = avg_y;
            // The heading is derived from the weighted position toward landmark ind. An ind
            // outside 0 to 7 would already have thrown when landmarkData[ind, 0] was read, so one
            // branch always runs.
            if (ind == 0)
            {
                theta_new = System.Math.Atan2(landmarkLocation[0, 1] - y_new, landmarkLocation[0, 0] - x_new) - landmarkData[0, 1];
            }
            else if (ind == 1)
            {
                theta_new = System.Math.Atan2(landmarkLocation[1, 1] - y_new, landmarkLocation[1, 0] - x_new) - landmarkData[1, 1];
            }
            else if (ind == 2)
            {
                theta_new = System.Math.Atan2(landmarkLocation[2, 1] - y_new, landmarkLocation[2, 0] - x_new) - landmarkData[2, 1];
            }
            else if (ind == 3)
            {
                theta_new = System.Math.Atan2(landmarkLocation[3, 1] - y_new, landmarkLocation[3, 0] - x_new) - landmarkData[3, 1];
            }
            else if (ind == 4)
            {
                theta_new = System.Math.Atan2(landmarkLocation[4, 1] - y_new, landmarkLocation[4, 0] - x_new) - landmarkData[4, 1];
            }
            else if (ind == 5)
            {
                theta_new = System.Math.Atan2(landmarkLocation[5, 1] - y_new, landmarkLocation[5, 0] - x_new) - landmarkData[5, 1];
            }
            else if (ind == 6)
            {
                theta_new = System.Math.Atan2(landmarkLocation[6, 1] - y_new, landmarkLocation[6, 0] - x_new) - landmarkData[6, 1];
            }
            else if (ind == 7)
            {
                theta_new = System.Math.Atan2(landmarkLocation[7, 1] - y_new, landmarkLocation[7, 0] - x_new) - landmarkData[7, 1];
            }
            // Same head-angle correction and single-turn wrap as in localize.
            theta_new -= headAngle;
            if (theta_new < 0)
                theta_new2 = 2 * Math.PI + theta_new;
            else
                theta_new2 = theta_new;
        }
        #endregion

        #region Global Known position of Landmarks (In X and Y coordinates)
        /// <summary>
        /// Field coordinates of the eight landmarks; row i matches landmarkData row i and
        /// landmarkPresent[i]. Rows 0–3 lie on the x = fieldXmax edge and rows 4–7 on x =
        /// fieldXmin. Rows 0 and 4 are at y = -1.05, rows 1 and 5 at 1.05, rows 2 and 6 at
        /// fieldYmax, and rows 3 and 7 at fieldYmin. The pair formulas hard-code 1.05 and its
        /// derived constants 1.1025, 2.1 and 4.2, so changing these rows means changing those
        /// formulas too.
        /// </summary>
        public static double[,] landmarkLocation = new double[,] {
        {WorldModel.fieldXmax,(-1.05)}, //0
        {WorldModel.fieldXmax,1.05},//1
        {WorldModel.fieldXmax,WorldModel.fieldYmax},//2
        {WorldModel.fieldXmax,WorldModel.fieldYmin}, //3
        {WorldModel.fieldXmin,(-1.05)},//4
        {WorldModel.fieldXmin,1.05},//5
        {WorldModel.fieldXmin,WorldModel.fieldYmax},//6
        {WorldModel.fieldXmin,WorldModel.fieldYmin}//7
        };
        #endregion
        
    }
}
