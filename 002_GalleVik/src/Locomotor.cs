/*
 * Drives a simulated humanoid through TinMan hinge commands: two fixed start poses, a split pose
 * timed by a counter, and a sinusoidal walking gait toward a point, plus two tests of the ball's
 * position against the agent. Each gait call reads the joint angles from Body and the pose from
 * the localizer. It fills the shared angles, targets and velocities arrays and sets each leg
 * joint's speed to the gain times its error. Timing comes only from the counter argument, so the
 * counter-driven methods expect it to grow between calls. Gains, the period, the target point and
 * joint values are copied into the Player object, and walkgain stays readable afterwards.
 */
using System;
using TinMan;
using System.Timers;

namespace GalleVik
{
    /// <summary>
    /// This class serves as a source of all actions during the game
    /// Static walk, turnLeft , turnRight , All initializations for standing and walking
    /// Sequence execution , etc.
    /// </summary>
    partial class Locomotor
    {
        NaoBody Body;
        Player player;
        /// <summary>
        /// Measured joint angles in radians, indexed as walkTo_replacing fills them: 2 = LLJ1, 3/4
        /// = LLJ3/RLJ3, 5/6 = LLJ2/RLJ2, 7/8 = LLJ4/RLJ4, 9/10 = LLJ5/RLJ5, 11/12 = LLJ6/RLJ6;
        /// walkTo_replacing does not write indices 0 and 1.
        /// </summary>
        private double[] angles;
        /// <summary>
        /// Gait targets in radians, with the same index layout as angles; the lateral entries 5, 6,
        /// 11 and 12 are rewritten only by whichever steering branch runs.
        /// </summary>
        private double[] targets;
        /// <summary>
        /// Per-joint speed commands in rad/s, each one walkgain times (target minus measured
        /// angle), with the same index layout.
        /// </summary>
        private double[] velocities;
        private Localizer localizer;
        private Logger logger;
        public bool isTurnCompleted;

        private int walkstart;

        /// <summary>
        /// Gain used by the latest walkTo_replacing call after any ramp; that call also compares it
        /// with 5, and below 5 it forces straight stepping.
        /// </summary>
        public double walkgain;
        /// <summary>
        /// Signed heading error, desiredOrient minus Orientation2: a positive value selects the
        /// +0.01 lateral shift and a negative one the -0.01 shift.
        /// </summary>
        private double radianstoMove;

        public WalkDirection direction;

        /// <summary>
        /// Bearing from the current position to the walk target, stored shifted into the range 0 to
        /// 2π.
        /// </summary>
        private double desiredOrient;

        private bool moveLeft;

        private int stopCounter;

        private bool bigTurn;

        private bool stabilizing;

        public bool DTcheck;

        protected WorldModel worldModel;
        /// <summary>
        /// Keeps the body, localizer, logger and player, allocates the joint arrays and builds a
        /// WorldModel over the same localizer and player; moveLeft and bigTurn start true,
        /// stopCounter at zero, direction Straight.
        /// </summary>
        public Locomotor(NaoBody body, Localizer lc,Logger lg, Player p)
        {
            player = p;
            Body = body;
            angles = new double[18];
            targets = new double[20];
            velocities = new double[18];

            for (int i = 0; i < 20; i++)
            {
                targets[0] = 0;
            }

            localizer = lc;
            logger = lg;
            isTurnCompleted = false;
            direction = WalkDirection.Straight;
            radianstoMove = 0;

            moveLeft = true;

            stopCounter = 0;

            bigTurn = true;

            stabilizing = false;

            worldModel = new WorldModel(localizer, player);
            tempDynamicCounter = 0;

        }
        /// <summary>
        /// Staged pose driven by counter. Up to 10, every hinge goes to 0 with gain 10. Past 10,
        /// LLJ1 and RLJ1 go to -90 degrees. Past 15, LLJ2/RLJ2 spread to ±45 and both J3 joints go
        /// to 50. Past 90, both arm J1 joints move slowly (gain 3) to -45. Past 480, LLJ1/RLJ1 are
        /// sent back to 0 with gain 15, after their -90 command in the same call. Stages add up, so
        /// counter 100 issues the commands of three stages.
        /// </summary>
        public ActionStatus Center_Split(double counter,Vector3 BallPostion)
        {
            if (counter <= 10)
            {
                    HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 10);

                }
            if (counter > 10)
            {
                    HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-90), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-90), 10);
                }

            if (counter > 15)
            {
                    HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-45), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(45), 10);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(50), 10);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50), 10);
                }

            if (counter > 90)
            {
                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), 3);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), 3);
                }


            if (counter > 480)
            {
                    HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 15);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 15);

                }

            // Completion depends only on counter: 499 still reports Executing, and 500 or more
            // reports Completed.
            if (counter < 500)
                return ActionStatus.Executing;
            else
                return ActionStatus.Completed;

        }

        /// <summary>
        /// Planar test that ignores Z: the squared XY distance is compared strictly with 0.04² =
        /// 0.0016. A ball 0.03 ahead gives 0.0009 and returns true; a ball exactly 0.04 away
        /// returns false.
        /// </summary>
        public bool inCircle(Vector3 ball, Vector3 agent)
        {
            double xBall = ball.X; //point to check
            double yBall = ball.Y;//point to check
            double x1 = agent.X; // point cirlce center
            double y1 = agent.Y; //point circle center
            double R = 0.04;//radius
            if ((Math.Pow((xBall - x1), 2) + (Math.Pow((yBall - y1), 2))) < (Math.Pow(R, 2)))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Tests the ball against a rectangle built in front of the agent along my_orientation. The
        /// rectangle reaches 0.1 to one side, and the ball's own distance both to the other side
        /// and forward.
        /// </summary>
        public bool insquareLocomotor(Vector3 ball, Vector3 agent, double my_orientation)
        {

            // Both the far width and the depth equal this distance. If it is the planar distance,
            // no ball can lie beyond those two edges, so in effect only a ball behind the agent,
            // or more than 0.1 toward orientation minus π/2, is rejected.
            double distance = Utility.getEuclideanDistance(ball, agent);
            double p = distance;
            double x1 = agent.X;
            double y1 = agent.Y;
            double dis1 = 0.1;
            double p1x, p1y, p2x, p2y, p3x, p3y, p4x, p4y;

                // p1 lies 0.1 toward orientation minus π/2 and p2 lies the ball distance the other
                // way; p4 is p1 pushed forward by that distance. So AB spans the width and BC the
                // depth.
                p1x = x1 + dis1 * Math.Cos(my_orientation - Math.PI / 2);
                p1y = y1 + dis1 * Math.Sin(my_orientation - Math.PI / 2);
                p2x = x1 + p * Math.Cos(my_orientation + Math.PI / 2);
                p2y = y1 + p * Math.Sin(my_orientation + Math.PI / 2);
                p3x = p2x + p * Math.Cos(my_orientation);
                p3y = p2y + p * Math.Sin(my_orientation);
                p4x = p1x + p * Math.Cos(my_orientation);
                p4y = p1y + p * Math.Sin(my_orientation);

                double ABx = p2x - p1x;
                double ABy = p2y - p1y;

                double BCx = p4x - p1x;
                double BCy = p4y - p1y;

            // Each pair of dot-product checks keeps the ball's projection between the two ends of
            // AB, then of BC, and a point on an edge passes. Example: agent at origin facing 0,
            // ball at (0.5, 0): p1 = (0, -0.1), p2 = (0, 0.5), p4 = (0.5, -0.1); the values 0.06,
            // -0.3, 0.25 and 0 all pass, so the result is true.
            if (((ball.X - p1x) * ABx + (ball.Y - p1y) * ABy < 0.0))
                return false;
            if (((ball.X - p2x) * ABx + (ball.Y - p2y) * ABy > 0.0))
                return false;
            if (((ball.X - p1x) * BCx + (ball.Y - p1y) * BCy < 0.0))
                return false;
            if (((ball.X - p4x) * BCx + (ball.Y - p4y) * BCy > 0.0))
                return false;


            return true;
        }

        /// <summary>
        /// Commands a fixed pose for all 20 leg and arm hinges at one gain. LLJ1/RLJ1 are given in
        /// degrees (1°) and the rest in radians, with left/right signs mirrored on J2, J6 and arm
        /// J2–J4. LLJ3/LLJ4/LLJ5 at 0.6, -0.9, 0.6 equal the centres the walkTo_replacing gait
        /// swings around, and the arm values equal the arm pose that gait holds.
        /// </summary>
        public void initForwardWalk(double gain)
        {
                    HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(1), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(1), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.03), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.03), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.6), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.6), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.9), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.9), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.6), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.6), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.03), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.03), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);
                }

        /// <summary>
        /// One control step of the gait toward `to`. Only counter, to, walkgain2, slowDown and the
        /// player's state affect the result here, and the t argument is overwritten. Returns
        /// Executing on every call; distance to the target is not checked, so stopping is left to
        /// the caller.
        /// </summary>
        public ActionStatus walkTo_replacing(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double turnGain, double turnT, double walkgain2, Boolean turnBeforeWalk, Boolean slowDown, int typeofTurn)
        {
            double realGain;

            ActionStatus status = ActionStatus.Executing;

            double agon_x;
            Vector3 agon_pos = localizer.Position;
            agon_x = agon_pos.X;

            double agon_y;
            Vector3 agon_posss = localizer.Position;
            agon_y = agon_posss.Y;

            double agon_orienation = localizer.Orientation2;

            double distance = Utility.getEuclideanDistance(localizer.Position, to);

            // Gait period: 0.32, or 0.25 when the player is flagged to go for a kick, which gives
            // quicker steps.
            double keepT = 0.32;


            if (player.flag_ShouldGoForKick)
                keepT = 0.25;


            // Time comes from counter alone: counter 40 gives t = 0.8, which is 2.5 periods at
            // 0.32.
            t = counter / 50.0;
            // Without slowDown the gain ramps up in counter bands of 20. With walkgain2 = 10 it is
            // 4 for counters 0–19, then 5, 6, 7, 8, 9, then 9.5 for 120–139 and 10 from 140 on.
            // With slowDown, walkgain2 applies at once. realGain always ends equal to walkgain.
            if (slowDown == false)
            {
                if (counter < 20)
                {
                    realGain = this.walkgain = walkgain2 - 6;
                }
                else if (counter < 40)
                {
                    realGain = this.walkgain = walkgain2 - 5;
                }
                else if (counter < 60)
                {
                    realGain = this.walkgain = walkgain2 - 4;
                }
                else if (counter < 80)
                {
                    realGain = this.walkgain = walkgain2 - 3;
                }
                else if (counter < 100)
                {
                    realGain = this.walkgain = walkgain2 - 2;
                }
                else if (counter < 120)
                {
                    realGain = this.walkgain = walkgain2 - 1;
                }
                else if (counter < 140)
                {
                    realGain = this.walkgain = walkgain2 - 0.5;
                }
                else
                {
                    realGain = walkgain2;
                    this.walkgain = walkgain2;
                }
            }
            else
            {
                realGain = walkgain2;
                this.walkgain = walkgain2;
            }
            // The index order here (3 = LLJ3, 5 = LLJ2, and so on) must match the DesiredSpeed
            // assignments further down.
            angles[2] = Body.LLJ1.Angle.Radians;
            angles[3] = Body.LLJ3.Angle.Radians;
            angles[4] = Body.RLJ3.Angle.Radians;
            angles[5] = Body.LLJ2.Angle.Radians;
            angles[6] = Body.RLJ2.Angle.Radians;
            angles[7] = Body.LLJ4.Angle.Radians;
            angles[8] = Body.RLJ4.Angle.Radians;
            angles[9] = Body.LLJ5.Angle.Radians;
            angles[10] = Body.RLJ5.Angle.Radians;
            angles[11] = Body.LLJ6.Angle.Radians;
            angles[12] = Body.RLJ6.Angle.Radians;
            // targets[2] feeds the LLJ1/RLJ1 speed: 0 normally, 0.1 with slowDown.
            if (slowDown == false)
                targets[2] = 0.0;
            else
                targets[2] = 0.1;
            // LLJ3/RLJ3 swing 0.6 ± 0.4, LLJ4/RLJ4 -0.9 ± 0.3 and LLJ5/RLJ5 0.6 ± 0.3, and the
            // ±π/2 terms put each left/right pair half a period apart. At t = 0, targets[3] = 0.6
            // + 0.4·sin(-0.571) ≈ 0.384 and targets[4] ≈ 0.816.
            targets[3] = 0.6 + 0.4 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 + 1.0);
            targets[4] = 0.6 + 0.4 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 + 1.0);
            targets[7] = -0.9 + 0.3 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 - 1.0);
            targets[8] = -0.9 + 0.3 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 1.0);
            targets[9] = 0.6 + 0.3 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 + 0.1);
            targets[10] = 0.6 + 0.3 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 + 0.1);
            desiredOrient = Utility.getAngle2(localizer.Position, to);

            double orientation = localizer.Orientation2;
            radianstoMove = desiredOrient - orientation;
            // Only the negative side is wrapped: desired -3.0 with orientation 3.0 gives -6.0,
            // which is raised to about 0.283.
            if (radianstoMove < -Math.PI)
            {
                radianstoMove = 2 * Math.PI + radianstoMove;

            }

            // Shifted into 0 to 2π after radianstoMove was taken, so only the comparison below
            // sees the shifted value; for example, -0.5 becomes about 5.783.
            if (desiredOrient < 0)
                desiredOrient = Math.PI + (Math.PI + desiredOrient);


            // When the target is the seen ball's position, steering follows the ball's bearing;
            // otherwise it follows the heading error.
            if (player.ballPolar != null && player.ballpos != null && player.ballpos == to)
            {
                // Steps straight while the gain is below 5 (early in a ramp, for example) or when
                // the ball is within 10 degrees of dead ahead.
                if (walkgain < 5 || Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
                {


                    // Straight walking
                    targets[5] = 0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 - 0.3);
                    // LLJ2 swings between 0 and 0.06 and RLJ2 between -0.06 and 0, with LLJ6/RLJ6
                    // mirroring them; steering adds the same ±0.01 to all four.
                    targets[6] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3);

                    targets[11] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3);
                    targets[12] = 0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 - 0.3);


                }
                else
                {
                    // Turning right.
                    if (player.ballPolar.Value.Theta.Degrees < 0)
                    {
                        // A negative ball bearing shifts all four lateral targets by -0.01; the
                        // else branch shifts them by +0.01.
                        targets[5] = 0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 - 0.3) - 0.01;
                        targets[6] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3) - 0.01;

                        targets[11] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3) - 0.01;
                        targets[12] = 0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 - 0.3) - 0.01;
                    }
                    // Turning left.
                    else
                    {
                        targets[5] = 0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 - 0.3) + 0.01;
                        targets[6] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3) + 0.01;

                        targets[11] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3) + 0.01;
                        targets[12] = 0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 - 0.3) + 0.01;

                    }

                }
            }
            else
            {
                // The heading counts as close enough when the difference is under 0.13 rad or over
                // 6.15; the second bound catches angles that differ by almost a full turn (2π -
                // 6.15 ≈ 0.133).
                if (Math.Abs(localizer.Orientation2 - desiredOrient) < 0.13 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.15 || walkgain < 5)
                {
                    targets[5] = 0.03 + 0.03 * Math.Sin((2.0 * Math.PI * t / keepT - Math.PI / 2) - 0.3);
                    targets[6] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3);

                    targets[11] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3);
                    targets[12] = 0.03 + 0.03 * Math.Sin((2.0 * Math.PI * t / keepT - Math.PI / 2) - 0.3);


                }
                else if (radianstoMove < 0)
                {

                    // A negative heading error gives the -0.01 lateral shift; the next branch
                    // gives +0.01 for a positive one.
                    targets[5] = 0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 - 0.3) - 0.01;
                    targets[6] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3) - 0.01;

                    targets[11] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3) - 0.01;
                    targets[12] = 0.03 + 0.03 * Math.Sin((2.0 * Math.PI * t / keepT - Math.PI / 2) - 0.3) - 0.01;

                }
                else if (radianstoMove > 0)
                {

                    targets[5] = 0.03 + 0.03 * Math.Sin(((2.0 * Math.PI * t / keepT) - Math.PI / 2) - 0.3) + 0.01;
                    targets[6] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3) + 0.01;

                    targets[11] = -0.03 + 0.03 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 - 0.3) + 0.01;
                    targets[12] = 0.03 + 0.03 * Math.Sin((2.0 * Math.PI * t / keepT - Math.PI / 2) - 0.3) + 0.01;

                }
            }
            // Proportional speeds for indices 0 to 12: walkgain 8, target 0.384 and measured 0.6
            // give -1.728 rad/s. Indices 0 and 1 use entries this method does not write.
            for (int i = 0; i < 13; i++)
            {
                velocities[i] = walkgain * (targets[i] - angles[i]);
            }
            // Copies the gain, period and target point into player fields.
            player.FWD_Gain = walkgain;
            player.FWD_CurrentT = keepT;

            player.G_Gain = walkgain;
            player.fwd_walk_gain = walkgain;
            player.G_T = keepT;
            player.G_TargetPoint = to;

            // Slot [1] of each player joint array receives a target value, and slot [0] receives
            // the measured angle at the end. The arm J1 values swing -2 ± 0.57 in antiphase, but
            // they are only stored; the arm commands below hold -2.
            player.laj1[1] = -2 + 0.57 * Math.Sin(2.0 * Math.PI * t / keepT + Math.PI / 2 + 1.0);
            player.laj2[1] = 0.35;
            player.laj3[1] = -1.4;
            player.laj4[1] = -0.52;
            player.raj1[1] = -2 + 0.57 * Math.Sin(2.0 * Math.PI * t / keepT - Math.PI / 2 + 1.0);
            player.raj2[1] = -0.35;
            player.raj3[1] = 1.4;
            player.raj4[1] = 0.52;
            player.llj1[1] = targets[0];
            player.llj2[1] = targets[3];
            player.llj3[1] = targets[1];
            player.llj4[1] = targets[5];
            player.llj5[1] = targets[7];
            player.llj6[1] = targets[9];
            player.rlj1[1] = targets[0];
            player.rlj2[1] = targets[4];
            player.rlj3[1] = targets[2];
            player.rlj4[1] = targets[6];
            player.rlj5[1] = targets[8];
            player.rlj6[1] = targets[10];
            // Arms are held in the same fixed pose as initForwardWalk and initWalkToFast, at the
            // ramped gain.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), realGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), realGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), realGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), realGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), realGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), realGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), realGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), realGain);
            Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);



            // LLJ1/RLJ1 are also sent to a position, 0 normally or 0.01 with slowDown, after their
            // speed was set from velocities[2].
            if (!slowDown)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0), walkgain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0), walkgain);
            }
            else
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0.01), walkgain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0.01), walkgain);
            }
            // Each DesiredSpeed uses the velocities index of that joint's angles entry, so the two
            // lists must change together.
            Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);
            Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
            Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            // Measured angles are stored after the commands, so player holds the current angles
            // next to the targets in slot [1].
            player.laj1[0] = Body.LAJ1.Angle.Radians;
            player.laj2[0] = Body.LAJ2.Angle.Radians;
            player.laj3[0] = Body.LAJ3.Angle.Radians;
            player.laj4[0] = Body.LAJ4.Angle.Radians;
            player.raj1[0] = Body.RAJ1.Angle.Radians;
            player.raj2[0] = Body.RAJ2.Angle.Radians;
            player.raj3[0] = Body.RAJ3.Angle.Radians;
            player.raj4[0] = Body.RAJ4.Angle.Radians;
            player.llj1[0] = Body.LLJ1.Angle.Radians;
            player.llj2[0] = Body.LLJ2.Angle.Radians;
            player.llj3[0] = Body.LLJ3.Angle.Radians;
            player.llj4[0] = Body.LLJ4.Angle.Radians;
            player.llj5[0] = Body.LLJ5.Angle.Radians;
            player.llj6[0] = Body.LLJ6.Angle.Radians;
            player.rlj1[0] = Body.RLJ1.Angle.Radians;
            player.rlj2[0] = Body.RLJ2.Angle.Radians;
            player.rlj3[0] = Body.RLJ3.Angle.Radians;
            player.rlj4[0] = Body.RLJ4.Angle.Radians;
            player.rlj5[0] = Body.RLJ5.Angle.Radians;
            player.rlj6[0] = Body.RLJ6.Angle.Radians;


            return ActionStatus.Executing;


        }

        /// <summary>
        /// Commands a second fixed pose for all 20 leg and arm hinges at one gain. The arms match
        /// initForwardWalk, but the legs differ: LLJ1/RLJ1 at 0.15 rad, J3 at 0.382, J4 at -0.5, J5
        /// at 0.465. The J2/J6 signs are reversed from initForwardWalk's (left J2 is -0.212 here,
        /// 0.03 there).
        /// </summary>
        public void initWalkToFast(double gain)
        {
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0.15), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0.15), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(-0.212), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(0.212), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.382), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.382), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.5), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.5), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.465), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.465), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(0.212), gain);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(-0.212), gain);
                }
        private int tempDynamicCounter;
    }
}
