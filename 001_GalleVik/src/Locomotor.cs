/*
 * Drives the robot's legs and arms by setting targets on individual joints, for walking and for a
 * few fixed motions. The constructor copies gait values from the parameter array into the phase,
 * timing and offset fields used by the walk, then moves the arms to a resting pose. Some init
 * methods set fixed leg angles directly. Others place each foot with a transformation matrix, have
 * InverseKinematics turn both feet into twelve leg angles stored in jointAngles, and send those
 * angles to the hinges. Center_Split is a counter-driven sequence that the caller advances with a
 * rising counter until it returns Completed, and inCircle and insquareLocomotor test where the
 * ball lies relative to the agent.
 */
using System;
using TinMan;

namespace GalleVik
{
	partial class Locomotor
	{
		/// <summary>
		/// Set from the constructor's useExtLoco argument and changed afterwards only through
		/// UseExternalLoco.
		/// </summary>
		protected bool useExternalLoco;

		public NaoBody Body;

		public bool turning;
		public bool circling;
		private Player player;
		private double[] angles;
		private double[] targets;
		private double[] velocities;
		private Localizer localizer;
		private Logger logger;
		/// <summary>
		/// Starts false in the constructor.
		/// </summary>
		public bool isTurnCompleted;
		private int walkstart;
		// gain for locomotion
		public double walkgain;
		// used in while loop to control whether player has reached desired orientation
		private double radianstoMove;
		/// <summary>
		/// Starts as WalkDirection.Straight in the constructor.
		/// </summary>
		public WalkDirection direction;
		double desiredOrient;
		bool moveLeft;
		int stopCounter;
		bool bigTurn;
        bool stabilizing;

		public bool DTcheck = false;

        protected WorldModel worldModel;
        public bool changeDir = true;
		public double x_off = 0;
		public double y_off = 0;
		public double t_off = 0;
		public double prevAngle = 0;
        int FWcounter = 0, SWcounter = 0, FWcounterR = 0;
        /// <summary>
        /// Holds the twelve leg angles from the last InverseKinematics call: entries 0–5 drive
        /// RLJ1–RLJ6 and entries 6–11 drive LLJ1–LLJ6. Each IK init method below overwrites it.
        /// </summary>
        public double[] jointAngles = new double[12];
        public Vector3 com_exp = new Vector3(0, 0, 0);
        #region CPG walks
        public double
            Z,
            X,
            Y,
            P,
            L,
            I,
            phi,
            phi_s = -0.5,
            phi_e = 0.5;
        public bool phi_check = true;
        /// <summary>
        /// fg and fa, and fs and fm, are pairs of fractions that each sum to 1, as set in the
        /// constructor. k is computed from z_torso. The default y_sep of 110 equals the 55 + 55
        /// lateral foot spread that the IK init poses use.
        /// </summary>
        public double
            t,
            k,
            alpha,
            z_frac,
            z_stance,
            z_swing,
            z_torso,
            y_frac,
            y_stance,
            y_stance_delta,
            y_sep = 110,
            y_swing,
            y_shift,
            fg,
            fa,
            fs,
            fm;
        public bool right;
        public int sign;
        /// <summary>
        /// The constructor resets x_offset to -15 and sets x_factor from parameter[1], the same
        /// value given to X and L.
        /// </summary>
        public double
            s,
            s_var,
            x_frac,
            x_stance,
            x_swing,
            x_delta,
            x_offset = -15,
            x_factor,
            comX,
            comY;
        #endregion 
        #region External locomotion imports  //declare loco DLL funcs
        /// <summary>
        /// InternalCall means these are implemented by the hosting runtime rather than in C#, so
        /// each call depends on the host having registered the function.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        static extern bool NaturalWalk(float[] param);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        static extern bool NaturalWalkTo(float[] param);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        static extern bool MoveHead(float[] param);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        static extern bool KillNaturalWalk();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        static extern bool ExecuteKFM(string kfm);
        #endregion
        #region CoM based walk

        /// <summary>
        /// Built from Body in the constructor.
        /// </summary>
        public CenterOfMass com;
		public double t_com = 0, t_lin = 0, groin = 0;
        #endregion
        /// <summary>
        /// Built in the constructor from the player's playerType.
        /// </summary>
        protected InverseKinematics inversekinematics;
        #region IKWalk
        /// <summary>
		/// Locomotor object used for Forward Walk, Sidewalk and Turns. It takes handle to the DLL
		/// NaoBody class, the objects for localizer and logger class. It initializes all the associated 
		/// control structures to control joints and a variable to keep state related to the task specified.
		/// </summary>
		/// <param name="body"> The isntance of the NaoBody class</param>
		/// <param name="lc"> Localizer</param>
		/// <param name="lg"> Logger</param>
		public Locomotor(NaoBody body, Localizer lc, Logger lg, Player p, bool useExtLoco = false)
		{
			// player must be assigned first because the InverseKinematics and WorldModel
			// constructors below read it.
			player = p;
			Body = body;

			angles = new double[18]; //neck and shoulder pitch, and one knee roll and ankle roll
			targets = new double[20];
			velocities = new double[18];

			for (int i = 0; i < 20; i++)
			{
				targets[0] = 0;
			}

			localizer = lc;
			logger = lg;
			useExternalLoco = useExtLoco;
			isTurnCompleted = false;
			direction = WalkDirection.Straight;
			inversekinematics = new InverseKinematics(player.playerType);
			radianstoMove = 0;
			moveLeft = true;
			stopCounter = 0;
			bigTurn = true;
			stabilizing = false;
            // Needs localizer and player, which are both assigned earlier in this constructor.
            worldModel = new WorldModel(localizer, player);
            com = new CenterOfMass(Body);
			#region set parameters
			t_com = 0;
			t_lin = 0;
			
			// parameter[0] acts as the torso height for the walk and also sets z_torso below.
			Z = I = parameter[0];
			
			X = L = parameter[1];
			
			Y = -parameter[2];
			
			P = parameter[2];
			
			z_torso = parameter[0];
			
            sign = -1;
		
			y_sep = 110;
			y_shift = parameter[3];
		
            // This is the natural frequency of a linear inverted pendulum, sqrt(g / h), with g
            // written as 9806.65 mm/s². z_torso must be negative: a positive value gives NaN, and
            // zero gives infinity.
            k = Math.Sqrt(9806.65/-z_torso);
            // The phase starts at the lower bound phi_s, and phi_check is re-armed.
            phi = -0.5;
            phi_s = -0.5;
            phi_e = 0.5;
            phi_check = true;
			
			fg = parameter[4];

			// fa is the remainder of fg in one cycle. For example, fg = 0.3 gives fa = 0.7.
			fa = 1-fg;
			// fs adds the next fraction, parameter[5], to fg, and fm takes the rest. For example,
			// fg = 0.3 and parameter[5] = 0.2 give fs = 0.5 and fm = 0.5.
			fs = parameter[4] + parameter[5];

			fm = 1 - fs;
			
			y_off = 0;
			x_off = 0;
			t_off = 0;
			
			x_offset = -15;
			
			x_factor = parameter[1];
			
			// y_off was just set to 0, so this test picks right = true at construction.
			if (y_off > 0)
			{
				right = false;
			}
			else
			{
				right = true;
			}
            #endregion
            #region Initialize Arms
            //initialize arms
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), 3);
            // These are the same arm targets as the arm part of initForwardWalk, with each
            // left/right pair mirrored by sign.
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), 3);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians((0.35)), 3);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), 3);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians((-1.4)), 3);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians((1.4)), 3);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians((-0.52)), 3);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), 3);
			#endregion
            // All walk-solution trackers start at solution 1, and the change counter starts at
            // zero.
            walkSolution = 1; prevwalkSolution = 1;newwalkSolution = 1;
            walkChangeCounter = 0;
        }

		public void UseExternalLoco(bool isyes)
		{
			useExternalLoco = isyes;
		}

		/// <summary>
		/// Each call sets joint targets for the stage reached by counter, so the caller must call
		/// it repeatedly with a rising counter. Stages add up: at counter 20, both the LJ1 targets
		/// from stage &gt;10 and the LJ2/LJ3 targets from stage &gt;15 are set on that call.
		/// BallPostion is not read.
		/// </summary>
		public ActionStatus Center_Split(double counter, Vector3 BallPostion)
		{
			bool opp_near = false;
			// Opponent slots 1 through 11 are scanned, so player.opponents needs at least 12
			// entries. An opponent closer than 1.5 to the localized position sets the flag.
			for (int i = 1; i <= 11; i++)
			{
				PlayerSeen opp = this.player.opponents[i];
				if (Utility.getEuclideanDistance(opp.pos, this.localizer.Position) < 1.5)
				{
					opp_near = true;
				}
			}
			// time sets when the LJ1 hips are released and when the sequence ends. An opponent
			// nearby stretches the hold from 150 to 480 counter steps.
			int time = 150;
			if (opp_near)
			{
				time = 480;
			}
			// For the first 10 counter steps, every leg, arm and head joint is driven to 0
			// degrees.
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
			// From step 11 the LJ1 joints of both legs go to -90 degrees. From step 16 the LJ2
			// joints spread to ±45 and the LJ3 joints go to 50.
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
			// After step 90 both arms are lowered to -45 degrees with the softer gain of 3.
			if (counter > 90)
			{
				HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), 3);
				HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), 3);
			}
			// Past time, LJ1 returns to 0 with the stronger gain of 15.
			if (counter > time)
			{
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 15);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 15);
			}
			// The extra 20 steps let that return happen before Completed. With no opponent near,
			// the call returns Executing through counter 169 and Completed from 170 on; with an
			// opponent near, Completed comes from 500.
			if (counter < time + 20)
			{
				return ActionStatus.Executing;
			}
			else
			{
				return ActionStatus.Completed;
			}
		}

		/// <summary>
		/// Tests only X and Y, ignoring height. The comparison uses squared distance against radius
		/// squared, so no square root is needed. For example, an offset of (0.03, 0.02) gives
		/// 0.0013 &lt; 0.0016, which is true. A point exactly 0.04 away is false because the test
		/// is strict.
		/// </summary>
		public bool inCircle(Vector3 ball, Vector3 agent)
		{
			double xb = ball.X;
			double yb = ball.Y;
			double xa = agent.X;
			double ya = agent.Y;
			double radius = 0.04;
			if ((Math.Pow(xb - xa, 2) + Math.Pow(yb - ya, 2)) < Math.Pow(radius, 2))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Builds a rectangle aligned with my_orientation. Its back edge passes through a point 0.1
		/// to one side of the agent (orientation − π/2) and runs out to width on the other side. It
		/// reaches forward by width, the agent-to-ball distance, so the far edge always lies at the
		/// ball's distance along the heading.
		/// </summary>
		public bool insquareLocomotor(Vector3 ball, Vector3 agent, double my_orientation)
		{
			double width = Utility.getEuclideanDistance(ball, agent);
			double x1, y1, x2, y2, x3, y3, x4, y4;
			double xa = agent.X;
			double ya = agent.Y;

			// Corner 1 is on the near side, corner 2 on the far side of the back edge, and corners
			// 3 and 4 are those two pushed forward by width along the heading.
			x1 = xa + 0.1 * Math.Cos(my_orientation - Math.PI / 2);
			y1 = ya + 0.1 * Math.Sin(my_orientation - Math.PI / 2);
			x2 = xa + width * Math.Cos(my_orientation + Math.PI / 2);
			y2 = ya + width * Math.Sin(my_orientation + Math.PI / 2);
			x3 = x2 + width * Math.Cos(my_orientation);
			y3 = y2 + width * Math.Sin(my_orientation);
			x4 = x1 + width * Math.Cos(my_orientation);
			y4 = y1 + width * Math.Sin(my_orientation);

			// Edge 1 runs across the heading (x1→x2) and edge 2 runs along it (x1→x4). Corner 3 is
			// computed but not used in the test.
			double dx1 = x2 - x1;
			double dy1 = y2 - y1;
			double dx2 = x4 - x1;
			double dy2 = y4 - y1;

			// The ball is inside when its projection on each edge falls between that edge's two
			// ends, boundaries included. Example: agent at the origin, orientation 0, ball at
			// (0.5, 0). Then x1 = (0, -0.1), x2 = (0, 0.5) and x4 = (0.5, -0.1), and the four dot
			// products are 0.06, -0.3, 0.25 and 0. None fails, so a ball straight ahead counts as
			// inside, lying on the far edge.
			if (((ball.X - x1) * dx1 + (ball.Y - y1) * dy1) < 0.0) return false;
			if (((ball.X - x2) * dx1 + (ball.Y - y2) * dy1) > 0.0) return false;
			if (((ball.X - x1) * dx2 + (ball.Y - y1) * dy2) < 0.0) return false;
			if (((ball.X - x4) * dx2 + (ball.Y - y4) * dy2) > 0.0) return false;

			return true;
		}

		/// <summary>
		/// Sends one fixed standing pose to all leg and arm joints at the caller's gain. The legs
		/// are symmetric except for mirrored signs on LJ2 and LJ6.
		/// </summary>
		public void initForwardWalk(double gain)
		{
			HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(1), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(1), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians((0.03)), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians((-0.03)), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians((0.6)), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians((0.6)), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians((-0.9)), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians((-0.9)), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians((0.6)), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians((0.6)), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians((-0.03)), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians((0.03)), gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians((0.35)), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians((-1.4)), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians((1.4)), gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians((-0.52)), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);
		}
        /// <summary>
        /// Same foot placement as initIKWalk but with fixed forward offsets and a fixed gain of 10,
        /// so the legs get 15.
        /// </summary>
        public void initWalkIK()
        {
            double gain = 10;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.8), gain);
            TransformationMatrix LTrans = new TransformationMatrix(1, 0, 0, 0,
                0, 1, 0, 0,
                0, 0, 1, 0,
                0, 0, 0, 1);

            TransformationMatrix RTrans = new TransformationMatrix(1, 0, 0, 0,
                0, 1, 0, 0,
                0, 0, 1, 0,
                0, 0, 0, 1);
            // Both feet sit 55 to either side, at the same height and forward offset. Each
            // Translate result is kept by assigning it back.
            LTrans = LTrans.Translate(0.0728137226285477, -55, -194);
            RTrans = RTrans.Translate(0.0728137226285477, 55, -194);
            // The right-foot matrix is passed first, matching the order of jointAngles, where the
            // right leg comes first.
            jointAngles = inversekinematics.calLegJoints(RTrans, LTrans, WalkDirection.Straight);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[0]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), 1.5 * gain);
            // The left leg's LJ2 and LJ6 angles are negated to mirror the IK output onto the left
            // side; the right leg takes them as returned.
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7] * -1), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), 1.5 * gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11] * -1), 1.5 * gain);
        }
		/// <summary>
		/// Places the feet with the current X (left) and L (right) as forward offsets. Both start
		/// equal at parameter[1], so the initial pose is symmetric. Legs get 1.5 × gain and the
		/// arms get gain.
		/// </summary>
		public void initIKWalk(double gain)
		{
			HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.8), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.8), gain);
			TransformationMatrix LTrans = new TransformationMatrix(1, 0, 0, 0,
				0, 1, 0, 0,
				0, 0, 1, 0,
				0, 0, 0, 1);

			TransformationMatrix RTrans = new TransformationMatrix(1, 0, 0, 0,
				0, 1, 0, 0,
				0, 0, 1, 0,
				0, 0, 0, 1);
			// Left foot at lateral -55, right at +55, both at height -194.
			LTrans = LTrans.Translate(X, -55, -194);
			RTrans = RTrans.Translate(L, 55, -194);
			jointAngles = inversekinematics.calLegJoints(RTrans, LTrans, WalkDirection.Straight);
			HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[0]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7] * -1), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11] * -1), 1.5 * gain );
		}

		/// <summary>
		/// Asymmetric stance: the left foot is 50 higher than the right (-164 against -214), and
		/// both feet shift 10 toward negative y (-65 and 45 instead of -55 and 55).
		/// </summary>
		public void initIKWalkR(double gain)
		{
			HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.8), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.8), gain);
			TransformationMatrix LTrans = new TransformationMatrix(1, 0, 0, 0,
				0, 1, 0, 0,
				0, 0, 1, 0,
				0, 0, 0, 1);

			TransformationMatrix RTrans = new TransformationMatrix(1, 0, 0, 0,
				0, 1, 0, 0,
				0, 0, 1, 0,
				0, 0, 0, 1);
			// Both feet are set 10 back along x.
			LTrans = LTrans.Translate(-10, -65, -164);
			RTrans = RTrans.Translate(-10, 45, -214);
			jointAngles = inversekinematics.calLegJoints(RTrans, LTrans, WalkDirection.Straight);
			HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[0]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7] * -1), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11] * -1), 1.5 * gain);
		}

		/// <summary>
		/// Mirror of initIKWalkR: here the right foot is the raised one (-164 against -214), and
		/// both feet shift 10 toward positive y (-45 and 65).
		/// </summary>
		public void initIKWalkL(double gain)
		{
			HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.8), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.8), gain);
			TransformationMatrix LTrans = new TransformationMatrix(1, 0, 0, 0,
				0, 1, 0, 0,
				0, 0, 1, 0,
				0, 0, 0, 1);

			TransformationMatrix RTrans = new TransformationMatrix(1, 0, 0, 0,
				0, 1, 0, 0,
				0, 0, 1, 0,
				0, 0, 0, 1);
			// Both feet are set 10 back along x, as in initIKWalkR.
			LTrans = LTrans.Translate(-10, -45, -214);
			RTrans = RTrans.Translate(-10, 65, -164);
			jointAngles = inversekinematics.calLegJoints(RTrans, LTrans, WalkDirection.Straight);
			HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[0]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7] * -1), 1.5 * gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), 1.5 * gain );
			HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11] * -1), 1.5 * gain );
		}
        /// <summary>
        /// sscounter starts at zero; turnDirection is only declared here.
        /// </summary>
        public int sscounter = 0; WalkDirection turnDirection;
        /// <summary>
        /// The constructor resets newwalkSolution, walkSolution and prevwalkSolution to 1, and
        /// walkChangeCounter to 0.
        /// </summary>
        public int newwalkSolution; public int walkSolution = 1;
        public int prevwalkSolution = 1, walkChangeCounter = 0;
        #endregion
    }
}
