/*
 * Runs the per-cycle base logic of a soccer-playing simulated Nao agent and drives its motions
 * through a Locomotor. Each call to ExecuteBasePlayerStrategy handles the latest perceptorState.
 * It smooths the accelerometer, runs the kick-off beam sequence, localizes, and estimates ball,
 * opponent and teammate positions. It also trades messages with teammates, detects falls and
 * starts get-ups, aims the head, and updates team statistics and a cost-function vote. It returns
 * true when it has already decided this cycle's motion. ExecuteAction weighs requested action
 * changes against the running action and steps the current one with counter as the shared step
 * index, while Stabilize holds the staged walk-down to Idle.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;

using TinMan;
using TinMan.RoboViz;

#endregion


namespace GalleVik
{
    /// <summary>
    /// Holds the whole state of one agent, from sensor histories to team statistics and visual
    /// shapes. Most fields are public and are read and overwritten in place by
    /// ExecuteBasePlayerStrategy and ExecuteAction on every call rather than rebuilt.
    /// </summary>
    internal class Player : AgentBase<NaoBody>
    {
        #region Player Members

        protected AttackerRole attacker;
        protected DefenderRole defender;

        /// <summary>
        /// The constructor does not set this. Role, electedAttacker, GenerateLog and the outgoing
        /// teammate message all read it, so it has to be assigned before the first
        /// ExecuteBasePlayerStrategy call that gets past the start-up phases.
        /// </summary>
        public Formation formation;

        public double avoidanceAngle;
        public double avoidanceAngle2;
        public bool obstaclePresent;

        /// <summary>
        /// Uniform number. It indexes teammates, selects the beam position in
        /// ExecuteBasePlayerStrategy, and fixes this agent's talking slot in the 28-cycle message
        /// schedule.
        /// </summary>
        public int playerNo;

        public PlayerBehavior currentBehavior;
        /// <summary>
        /// Counts action-change requests that ExecuteAction turned away once the running action was
        /// past its grace period. It is cleared whenever an action is adopted, and again when it
        /// passes 5, which is the point where stabilizing starts.
        /// </summary>
        private int actionChangeCount;

        public double cost, angleCost, distCost;

        public bool switchwalktemp;

        // Member variables for demo
        public PlayerAction currentAction;
        /// <summary>
        /// Refines WalkTo with turn variants. ExecuteBasePlayerStrategy clears it to Idle in every
        /// cycle where currentAction is not WalkTo, and it also takes part in the localize argument
        /// choice and the gyro fall exclusions.
        /// </summary>
        public PlayerAction currentSubAction;
        /// <summary>
        /// Arguments of the running action. When ExecuteAction declines a change, it writes these
        /// back through its ref parameter, so the running action goes on with its own settings
        /// instead of the caller's.
        /// </summary>
        public ActionArgs currentActionParams;

        public ConsoleKey actionKey;
        public ConsoleKey mainBehavior;
        // Member variables to manage play
        protected ActionStatus actionStatus;
        /// <summary>
        /// Most recent change request that ExecuteAction deferred. It is cleared to Idle whenever
        /// an action completes.
        /// </summary>
        protected PlayerAction futureAction;
        protected ActionArgs futureActionParams;
        

        /// <summary>
        /// Steps since the current action started. It is incremented once per
        /// ExecuteBasePlayerStrategy call, held at 0 while Idle and on completion, and passed to
        /// every Locomotor routine as the step index.
        /// </summary>
        public int counter;
        /// <summary>
        /// Cycles since the last pre-kick-off phase. It is zeroed during beaming and wrapped from
        /// 60000 back to 0. It drives the 20-cycle start-up, the 28-cycle message schedule, the
        /// 30-cycle opponent speed sampling, the 200-cycle console dump and the 2500-cycle
        /// team-strength check.
        /// </summary>
        public int globalCounter;
        protected int startCounterLocalizer;
        protected double startTime;
        /// <summary>
        /// Simulation seconds minus startTime. startTime stays 0 in this class, so dt equals the
        /// simulation clock and serves as the phase of the head sweep.
        /// </summary>
        protected double dt;
        /// <summary>
        /// Latest perception. ExecuteBasePlayerStrategy reads it in its first statement, and
        /// Stabilize, ListenMessage and RetrievePlayerPositions use it too, so it must be set
        /// before any of them runs.
        /// </summary>
        public PerceptorState perceptorState;
        /// <summary>
        /// Set after a beam by player 9 or when the post-beam countdown ends. Seeing it true again
        /// in a pre-kick-off mode zeroes counter, which restarts the beam sequence.
        /// </summary>
        protected bool isKickedOff;
        protected bool isGoalScored;

        /// <summary>
        /// Target of the running action. It is copied from the point argument when ExecuteAction
        /// adopts an action, and the walking and turning cases read target.Value.
        /// </summary>
        protected Vector3? target;

        /// <summary>
        /// World-frame ball estimate. It starts at the origin and is only given non-null values in
        /// this class, which is why most reads here use .Value directly.
        /// </summary>
        public Vector3? ballpos;
        /// <summary>
        /// Body-relative ball polar after filtering and HJ1/HJ2 compensation. It is kept through
        /// short losses and set to null on the 29th consecutive cycle without a sighting.
        /// </summary>
        public Polar? ballPolar;
        /// <summary>
        /// Consecutive cycles without a ball sighting. Under 6, the agent still reports the ball as
        /// seen. Over 6, ballpos follows broadcast or remembered positions. Over 28, ballPolar is
        /// dropped.
        /// </summary>
        protected int ballNotFoundCounter;
        protected Locomotor locomotor;
        public Localizer localizer;
        protected Logger logger;
        public WorldModel worldModel;

        /// <summary>
        /// Set when this cycle's motion was chosen by the goal-kick, fall, dive or dynamic-turn
        /// handling. It is returned, together with coming_in, as the result of
        /// ExecuteBasePlayerStrategy.
        /// </summary>
        protected bool interruptHandled;

        protected RoboVizRemote roboViz;
        private Dot locationDot;
        private Line orientationLine;
        private Dot ballDot;
        private FieldAnnotation annotation;
        public FieldAnnotation broadcastMsg;
        public Dot ExtraDot;
        /// <summary>
        /// The visual shapes are created only in the cycle where globalCounter equals 20 and this
        /// flag is already true. The drawing code later in each cycle checks the same flag.
        /// </summary>
        public bool robovizON;

        public Dot fwDot, bwDot, srwDot, slwDot;
        public Circle bestDot;
        public Dot currentDot;

        public Circle[] collisionDot;
        public Circle[] obstaclesDot;
        public Circle TTBCircle;

        public Line[] lines;
        public Polygon polygon;
        /// <summary>
        /// Makes ExecuteBasePlayerStrategy return true when set. In this class it is only ever
        /// cleared, by the fall handlers.
        /// </summary>
        protected bool coming_in;

        public Queue<int> attList; // queue for attacker
        protected double count_ballpos;
        protected double count;
        protected bool flag_right;
        protected bool ball_seen;
        protected bool bSearchforBall;
        protected bool flag120;
        /// <summary>
        /// Raw polar sightings of opponents from the current perception. It becomes null on the
        /// 13th consecutive cycle without any, and RetrievePlayerPositions converts these sightings
        /// into world positions.
        /// </summary>
        public List<PlayerPosition> opponentsPolar;
        /// <summary>
        /// Twenty PlayerSeen slots indexed by opponent uniform number. lastSeen holds the
        /// simulation seconds of the last sighting, or -1 when the opponent is unknown or was last
        /// seen more than 2 s ago.
        /// </summary>
        public List<PlayerSeen> opponents;
        public int opponentNotFoundCounter;
        /// <summary>
        /// Holds the same PlayerSeen objects as opponents, re-sorted each cycle by distance to the
        /// ball. Entries with lastSeen -1 carry distFromBall 100, so they compare as far from the
        /// ball.
        /// </summary>
        public List<PlayerSeen> opponentsCopy;

        /// <summary>
        /// Running values kept by Compute_Max_Velocity, Compute_Min_Velocity and
        /// Compute_Avg_Velocity. They start at 0 and carry over from one call to the next.
        /// </summary>
        private double minv;
        private double maxv;
        private double avgv;

        //teammates
        public List<PlayerPosition> teammatesPolar;
        /// <summary>
        /// One PlayerSeen per uniform number, with slot 0 included so the number indexes its entry
        /// directly. Entries come from the own localizer, heard messages and the beam table, and
        /// lastSeen goes to -1 after 5 s without news.
        /// </summary>
        public List<PlayerSeen> teammates;
        public int teammateNotFoundCounter;

        //landmarks
        public List<LandmarkPosition> landmarkPolar;
        /// <summary>
        /// Cycles without enough landmarks. Above 12 the landmark list is dropped, and the head
        /// switches from ball tracking to a sweep.
        /// </summary>
        public int landmarkNotFoundCounter;

        //stabilzation control
        protected bool stabilizing;
        protected int stopCounter;
        protected int stabilityCounter;
        protected int inStabilizationCounter;
        /// <summary>
        /// Gain used while a stabilizing slow-down re-issues the walk. It is copied from
        /// locomotor.walkgain when stabilizing begins and put back to 8 whenever a slow-down ends.
        /// </summary>
        public double reducedGain;
        protected long previousStabilityCounter;

        //////////////////////////////////////////////////////////////////////
        /////////////Information about opponents State ///////
        /// /////////////////////////////////////////

        public double ballpos_x;
        public double ballpos_y;
        public int msg_counter;
        public int opp2NotFoundCounter;
        public int opp3NotFoundCounter;
        bool kickOffKick;
        /// <summary>
        /// Low-pass filtered accelerometer vector, passed to locomotor.hasFallen. It is null until
        /// the first reading, which is copied in unfiltered.
        /// </summary>
        public Vector3? ACC;
        /// <summary>
        /// ballHistory and positionHistory are held to five entries by dequeuing before each
        /// enqueue. A Queue constructor's capacity only presizes storage and does not cap the
        /// count.
        /// </summary>
        public Queue<Vector3> ballHistory;
        public Queue<Vector3> positionHistory;
        public Queue<Vector3> msgballHistory;
        /// <summary>
        /// Cycles spent in the current pre-kick-off phase. Below 50 the agent holds its posture, at
        /// 50 it beams, and above 50 it settles. It is reset to 0 as soon as the play mode leaves
        /// that phase.
        /// </summary>
        private int beam_counter;
        /// <summary>
        /// Post-beam countdown. The beam sets it to 1, and it counts up on each later cycle outside
        /// the pre-kick-off modes. It becomes -1 (finished) once it passes 15, or at once when
        /// play-on or a kick-off comes within the first 10 cycles of globalCounter.
        /// </summary>
        public int reset_counter;
        /// <summary>
        /// Uniform numbers compared with playerNo, in this order, to choose the Main,
        /// SupportingLeft or SupportingRight value of myState.
        /// </summary>
        public int currentMainAttacker, SupportingLeftAttacker, SupportingRightAttacker; //remember the main attacker
        public PlayerSeen Opp1;
        public PlayerSeen Opp2;
        public PlayerSeen Opp3;
        protected bool readjust;


        /// <summary>
        /// Per-reading gyro value scaled by 0.02. The Sum fields accumulate these scaled values,
        /// and SumGX is the signal compared with the fall thresholds.
        /// </summary>
        public double GyroX;
        public double GyroY;
        public double GyroZ;
        public double SumGX;
        public double SumGY;
        public double SumGZ;
        public double accleration;
        public double velocity;
        /// <summary>
        /// Two-element [previous, current] joint histories. Of these, only llj3 is shifted in
        /// ExecuteBasePlayerStrategy.
        /// </summary>
        public double[] llj1;
        public double[] llj2;
        public double[] llj3;
        public double[] llj4;
        public double[] llj5;
        public double[] llj6;
        public double[] rlj1;
        public double[] rlj2;
        public double[] rlj3;
        public double[] rlj4;
        public double[] rlj5;
        public double[] rlj6;
        public double[] laj1;
        public double[] laj2;
        public double[] laj3;
        public double[] laj4;
        public double[] raj1;
        public double[] raj2;
        public double[] raj3;
        public double[] raj4;
        /// <summary>
        /// After the first force update this holds "B", "L", "R" or "N" from
        /// UpdateSupportingFootInformation. The constructor's value is not one of those four codes.
        /// </summary>
        public string WhichFootCurrentlyOnGround;
        /// <summary>
        /// After the first force update this holds "DoubleSupportPhase" or "SingleSupportPhase".
        /// The previous value is copied to LastSupportPhase before each update.
        /// </summary>
        public string CurrentSupportPhase;
        public string LastSupportingFoot;
        public string LastSupportPhase;
        /// <summary>
        /// Set by the fall thresholds but cleared again before it is read, because useStabilization
        /// is true. falling_front and falling_back are not cleared by that step.
        /// </summary>
        public bool ShouldStabilize;
        public bool falling_back;
        public bool falling_front;
        public double FWD_Gain;
        public double FWD_T;
        public double fallingbackfirsttime;
        public double fallingfrontfirsttime;
        /// <summary>
        /// SumGX below fallingfrontThreshold (-18) or above fallingbackThreshold (8) flags a fall
        /// direction, subject to the action exclusions in ExecuteBasePlayerStrategy.
        /// </summary>
        public double fallingfrontThreshold;
        public double fallingbackThreshold;
        public double FWD_T_Stabilized;
        public double FWD_CurrentT;
        /// <summary>
        /// Last 25 gyro sums, oldest at index 0 and newest at index 24. The array is shifted one
        /// place on every cycle that has gyro readings.
        /// </summary>
        public Vector3[] GyroOfPreviousFiveCycles;
        public Vector3 old_position, new_position;
        public bool transition;
        public bool switching;
        public bool fwdWalk, BackWalk, globalstop;
        public double fwd_walk_gain;
        public double back_walk_gain;
        public double WaitInTransition;
        protected double[] history_llj4;
        /// <summary>
        /// Last three LLJ4 angles in radians, oldest first. This is the three-sample shape that the
        /// AreBothStepsOnGround3x3 checks expect.
        /// </summary>
        public double[] history_llj4_fwdStop;
        protected string frontleg_Inbackwalk;
        protected string backleg_Inbackwalk;
        protected string frontleg_Inforwardwalk;
        protected string backleg_Inforwardwalk;
        /// <summary>
        /// Last five supporting-foot codes, oldest at index 0. Entries start null, which never
        /// equals "B", so the foot-support fallback in AreBothStepsOnGround3x3 cannot pass until
        /// five force updates have filled the array.
        /// </summary>
        public string[] SupportingFoot;
        protected double[] rlj2Turn;

        //////////////////////////////////////////Global Behaviour Variables//////////////////
        protected double _ballphi;
        protected double _balldist;
        protected double _balltheta;
        /// <summary>
        /// Target value for gyro-based turn completion. It starts at 1000, and
        /// RadiansToMoveCompleted and GyroCheckingTurnCompletion compare SumGZ against it within 10
        /// units.
        /// </summary>
        public double RadiansToMoveGlobalCondition;
        public double G_Gain;
        public double G_T;
        public double G_TargetOrientation;
        public double G_TargetX;
        public double G_TargetY;
        public int G_Direction;
        public Vector3 G_TargetPoint;
        //////////////////////// Strategy Behaviours /////////////////////
        public bool HasAllignedWhenVeryCloseToBall;
        public double WaitForKick;
        public bool flag_SKRTriggered;
        public bool flag_SKLTriggered;
        public bool flag_StraightKickTriggered;
        public bool flag_ShouldGoForKick;
        public bool flag_ShouldKickStraight;
        public bool flag_ShouldKickSideWaysLeft;
        public bool flag_ShouldKickSideWaysRight;
        public bool flag_inAttackingOrientation;
        public Vector3 point_atmyLeft;
        public Vector3 point_atmyRight;
        public Vector3 point_perpTOorientatOppGP;
        public PlayerAction[] PreviousActionsHistory;
        public double[] InceptionPreviousActionHistory;
        public Dribble ShouldDribble;
        #region File handling variables

        /// <summary>
        /// CSV path for GenerateLog, built from the player number and the hour and minute at
        /// construction.
        /// </summary>
        public string fileName;

        //Data collection Variable and methods

        private bool isLoggingForDMEnabled = false;
        /// <summary>
        /// These percentages come from integer division of int timers, so they are whole numbers.
        /// </summary>
        private double ballOnLeftPercentage;
        private double ballOnRightPercentage;
        private double KKPlayersBallPossessionPercentage;
        private double OpPlayersBallPossessionPercentage;
        #endregion
        ///////////////////////Contribution changes ////////////////////
        public string Def_region;
        public string Def_Behavior;
        public bool ContinueAT_BWK;
        public bool Flag_IsBallInFront_inAttack;
        public double opponentID = -1;
        public double opponentBD = 100;
        public Vector3? ClosestopponentPosToBall = new Vector3(0, 0, 0);

        public int leftSupporter;
        public int rightSupporter;
        public int leftMidfielder;
        public int rightMidfielder;
        /// <summary>
        /// Both ball-side timers start at 1, so their sum, used as a divisor each cycle, is never
        /// zero.
        /// </summary>
        int ballOnLeftPositionTimer = 1;
        int ballOnRightPositionTimer = 1;
        private int totalTimeStatistics = 1;

        /// <summary>
        /// The possession timers also start at 1, which keeps the percentage divisions defined from
        /// the first cycle and makes each share start at 50.
        /// </summary>
        double KKPlayersBallPossessionTimer = 1;
        double OpPlayersBallPossessionTimer = 1;
        /// <summary>
        /// Reset to 30 each cycle before the nearest-to-ball search, so 30 is the value kept when
        /// no player is closer.
        /// </summary>
        double leftTeamMinimumDistance = 30;
        double rightTeamMinimumDistance = 30;
        public int maxVote = 0;
        /// <summary>
        /// Overwritten with 1 every cycle before use, so the cost-function vote runs on every
        /// cycle.
        /// </summary>
        public int pollInterval = 150;
        public UnifiedCost costFunction;
        protected int myRole;
        /// <summary>
        /// The myMainAttacker vote each teammate last announced, indexed by the sender's uniform
        /// number.
        /// </summary>
        public int[] attackerList;

        /// <summary>
        /// Nine slots, of which the constructor fills 1 to 3.
        /// </summary>
        public Vector3[] homePos;
        public int myMainAttacker;
        /// <summary>
        /// The first teammate-info message from another agent heard this cycle, or null. It is
        /// refreshed every cycle and read by RetrievePlayerPositions and GetBallPosition.
        /// </summary>
        Message heardMessage;
        /// <summary>
        /// Role table announced by each teammate. The row is the sender's number minus 1 and the
        /// column is the player number minus 1.
        /// </summary>
        public int[][] broadcastedRoles;

        /// <summary>
        /// One of the PlayerState values. It is recomputed each cycle, stored in this agent's
        /// teammates entry and sent in the teammate message.
        /// </summary>
        private int myState;

        //EKF variables
        public double pstate2, perror2 = 1, cstate2, cerror2 = 1;
        public double pstate3, perror3 = 1, cstate3, cerror3 = 1;
        private double kgain2, kgain3;

        public bool _isDribbleSafe = false;
        #endregion
        #region Member variables for MDP

        /// <summary>
        /// Opponent speed data in 12 slots indexed by uniform number. Only slots 2 to 11 are
        /// sampled, once every 30 cycles.
        /// </summary>
        public double[] oppvelocity = new double[12];
        public double[] oppvelocityAvg = new double[12];
        public List<double>[] oppvelocityRecord = new List<double>[12];
        public double[] opporientation = new double[12];
        /// <summary>
        /// Lock object taken around the logCache appends in ExecuteBasePlayerStrategy.
        /// </summary>
        readonly object sync = new object();

        /// <summary>
        /// Uniform numbers that keep the per-second opponent log. It is filled only when
        /// isLoggingForDMEnabled is true.
        /// </summary>
        List<int> playersLogging = new List<int>();
        List<string> logCache = new List<string>();

        /// <summary>
        /// Re-decided every 2500 cycles from three opponent-strength tests. It is false until the
        /// first decision.
        /// </summary>
        public bool isWeakTeam = false;
        public double maxOppVelocity = 0;
        /// <summary>
        /// Previous and current sample time and position per opponent slot, used to compute speed
        /// over each 30-cycle interval.
        /// </summary>
        private double[] oldtime = new double[12];
        private double[] newtime = new double[12];
        private Vector3[] oldpos = new Vector3[12];
        private Vector3[] newpos = new Vector3[12];
        private double[] deltadistance = new double[12];
        private double[] deltatime = new double[12];
        public string dummy = string.Empty;
        public Vector3 roleTarget = new Vector3(0, 0, 0);

        #endregion

        #region Constructor

        /// <summary>
        /// Builds all state for the agent with uniform number unum. Nothing here needs a
        /// perception, so formation and perceptorState stay unset until assigned.
        /// </summary>
        public Player(int unum) : base(new NaoBody(0))
        {
            cost = 0;
            angleCost = 0;
            distCost = 0;
            isWeakTeam = false;
            maxOppVelocity = 0;
            for (int i = 0; i < oppvelocityRecord.Length; i++)
            {
                // Each opponent slot needs its own list, because new List<double>[12] only
                // allocates null references.
                oppvelocityRecord[i] = new List<double>();
            }
            // unum == uniform number
            this.playerNo = unum;
            // initialize member variables
            this.counter = 0;
            this.globalCounter = 0;
            this.startCounterLocalizer = -1;
            this.actionChangeCount = 0;
            // Player 9 is this agent's vote until the cost function first runs.
            this.myMainAttacker = 9;

            // the current action is  action based
            this.currentAction = PlayerAction.Idle;
            this.currentSubAction = PlayerAction.Idle;

            //Initialize the localization
            this.localizer = new Localizer();
            
                //Initialize the locomotor

            this.locomotor = new Locomotor(Body, localizer, this.logger,this);
            //Initialize the logger
            this.logger = new Logger("KKLog" + this.playerNo + ".txt");

            this.worldModel = new WorldModel(localizer, this);
            this.opponentsPolar = new List<PlayerPosition>();
            // Twenty opponent slots are created up front so that uniform numbers below 20 can be
            // written by index. lastSeen -1 marks each one unknown, and the copies start at ball
            // distance 100.
            this.opponents = new List<PlayerSeen>(20);

            this.opponentsCopy = new List<PlayerSeen>(20);
            for (int i = 0; i < 20; i++)
            {
                opponents.Add(new PlayerSeen());
                opponents[i].lastSeen = -1;
                opponentsCopy.Add(new PlayerSeen());
                opponentsCopy[i].lastSeen = -1;
                opponentsCopy[i].distFromBall = 100;
            }

            this.opponentNotFoundCounter = 0;

            this.teammatesPolar = new List<PlayerPosition>();
            // noofPlayers + 1 slots, so that a uniform number indexes its own entry.
            this.teammates = new List<PlayerSeen>(WorldModel.noofPlayers + 1);
            for (int i = 0; i < WorldModel.noofPlayers + 1; i++)
            {
                teammates.Add(new PlayerSeen());
                teammates[i].lastSeen = -1;
            }

            this.teammateNotFoundCounter = 0;
            //failure counter for other 2 robots
            opp2NotFoundCounter = 0; //fallen or undetected
            opp3NotFoundCounter = 0; //fallen or undetected
            this.attList = new Queue<int>(5);
            this.ballHistory = new Queue<Vector3>(5);
            this.msgballHistory = new Queue<Vector3>(9);
            this.positionHistory = new Queue<Vector3>(5);


            this.isKickedOff = false;
            this.isGoalScored = false;
            this.startTime = 0.0;
            this.dt = 0.0;
            this.target = null;
            this.ballpos = new Vector3(0, 0, 0);
            this.ballPolar = null;
            this.ballNotFoundCounter = 0;
            this.coming_in = false;
            //not stopped at the beginning
            this.stopCounter = 0;
            this.stabilizing = false;
            this.stabilityCounter = 0;
            this.inStabilizationCounter = 0;
            this.futureAction = PlayerAction.Idle;
            this.reducedGain = 8;
            this.previousStabilityCounter = 1000;
            this.ACC = null;
            this.robovizON = false;
            this.logger.type = LoggerType.Console;
            this.kickOffKick = false;
            this.beam_counter = 0;
            this.reset_counter = 0;
            this.Opp1 = new PlayerSeen();
            this.Opp2 = new PlayerSeen();
            this.Opp3 = new PlayerSeen();
            logger.DisableLogging();
            this.transition = false;
            this.history_llj4 = new double[2];
            this.history_llj4[0] = 0;
            this.history_llj4[1] = 0;
            this.WaitInTransition = 0;
            this.rlj2Turn = new double[3];
            this.rlj2Turn[0] = 0;
            this.rlj2Turn[1] = 0;
            this.rlj2Turn[2] = 0;
            this.history_llj4_fwdStop = new double[3];
            this.history_llj4_fwdStop[0] = 0;
            this.history_llj4_fwdStop[1] = 0;
            this.history_llj4_fwdStop[2] = 0;
            //Global Behaviour variables
            this._balltheta = 0;
            this._ballphi = 0;
            this._balldist = 0;

            laj1 = new double[2];
            laj2 = new double[2];
            laj3 = new double[2];
            laj4 = new double[2];
            llj1 = new double[2];
            llj2 = new double[2];
            llj3 = new double[2];
            llj4 = new double[2];
            llj5 = new double[2];
            llj6 = new double[2];
            raj1 = new double[2];
            raj2 = new double[2];
            raj3 = new double[2];
            raj4 = new double[2];
            rlj1 = new double[2];
            rlj2 = new double[2];
            rlj3 = new double[2];
            rlj4 = new double[2];
            rlj5 = new double[2];
            rlj6 = new double[2];
            WhichFootCurrentlyOnGround = "BothFeet";
            LastSupportingFoot = "BothFeet";
            CurrentSupportPhase = "DSP";
            LastSupportPhase = "DSP";
            SupportingFoot = new string[5];
            ShouldStabilize = false;
            falling_back = false;
            falling_front = false;
            fallingfrontThreshold = -18.0;
            fallingbackThreshold = 8.0;
            // 25 slots, all starting as the default vector. The oldest entries fall off as each
            // gyro cycle shifts the array.
            GyroOfPreviousFiveCycles = new Vector3[25];
            FWD_Gain = 1;
            this.fwd_walk_gain = 8;
            this.back_walk_gain = 6;
            FWD_T = 0.25;
            FWD_T_Stabilized = 0.3;
            FWD_CurrentT = 0;
            fallingbackfirsttime = 0;
            fallingfrontfirsttime = 0;
            accleration = 0.0;
            velocity = 0.0;
            this.old_position = new Vector3(-10.5, 0, 0);
            this.new_position = new Vector3(-10.5, 0, 0);

            RadiansToMoveGlobalCondition = 1000;
            G_Gain = 8;
            G_T = 0;
            G_TargetOrientation = 0;
            G_TargetPoint = new Vector3(0, 0, 0);
            G_TargetX = 0;
            G_TargetY = 0;
            G_Direction = 0;
            HasAllignedWhenVeryCloseToBall = false;
            flag_ShouldGoForKick = false;
            ShouldDribble = new Dribble(this);
            WaitForKick = 0;
            point_atmyLeft = new Vector3(0, 0, 0);
            point_atmyRight = new Vector3(0, 0, 0);
            point_perpTOorientatOppGP = new Vector3(0, 0, 0);
            flag_inAttackingOrientation = false;
            this.PreviousActionsHistory = new PlayerAction[5];
            this.InceptionPreviousActionHistory = new double[5];
            PreviousActionsHistory[0] = PlayerAction.Idle;
            PreviousActionsHistory[1] = PlayerAction.Idle;
            PreviousActionsHistory[2] = PlayerAction.Idle;
            PreviousActionsHistory[3] = PlayerAction.Idle;
            PreviousActionsHistory[4] = PlayerAction.Idle;
            InceptionPreviousActionHistory[0] = 0;
            InceptionPreviousActionHistory[1] = 0;
            InceptionPreviousActionHistory[2] = 0;
            InceptionPreviousActionHistory[3] = 0;
            InceptionPreviousActionHistory[4] = 0;

            //contribution changes
            Def_region = "none";
            Def_Behavior = "none";
            ContinueAT_BWK = false;
            Flag_IsBallInFront_inAttack = true;

            // Name built once here. GenerateLog creates the file with a header when it is missing
            // and appends rows otherwise.
            this.fileName = "GameID_1_PlayerNo_" + this.playerNo.ToString() + "_" + System.DateTime.Now.Hour.ToString() + "_" + System.DateTime.Now.Minute.ToString() + "_Log.csv";
             
            //for DM 
            
            if(isLoggingForDMEnabled){
                #region DM logging
                // This block runs only when isLoggingForDMEnabled is true. Players 1 to 3 then get
                // a file name with the year, month, day, hour and minute.
                playersLogging.Add(1);playersLogging.Add(2);playersLogging.Add(3);
                
                if (playersLogging.Contains((playerNo)))
                {
                    fileName = "Player" + this.playerNo.ToString() + "_" + System.DateTime.Now.Year.ToString()
                        + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString()
                        + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + "_Log.csv";

                    // File.CreateText truncates any existing file. At construction logCache is
                    // still empty, so only the header is written.
                    using (StreamWriter sw = File.CreateText(fileName))
                    {
                        sw.WriteLine("time, OpponentNo, PlayerX, PlayerY, PlayerZ, BallX, BallY, BallZ");

                        for (int i = 0; i < logCache.Count; i++)
                        {
                            sw.WriteLine(logCache[i]);
                        }
                    }
                }
                #endregion
            }

            // The cost function receives this agent and is called every cycle to choose
            // myMainAttacker.
            costFunction = new UnifiedCost(this);
            string path = "output" + playerNo + ".txt";


            attackerList = new int[WorldModel.noofPlayers + 1];

            // Agents start as Defender until the per-cycle state selection runs.
            myState = (int)PlayerState.Defender;

            // Slots 1 to 3 sit at a quarter of fieldXmin along x, at y = 3, -3 and 0.
            homePos = new Vector3[9];
            this.homePos[1] = new Vector3(WorldModel.fieldXmin / 4, 3, 0);
            this.homePos[2] = new Vector3(WorldModel.fieldXmin / 4, -3, 0);
            this.homePos[3] = new Vector3(WorldModel.fieldXmin / 4, 0, 0);
           
            // A square noofPlayers by noofPlayers table, filled row by row from heard messages.
            broadcastedRoles = new int[WorldModel.noofPlayers][];
            for (int i = 0; i < WorldModel.noofPlayers; i++)
            {
                broadcastedRoles[i] = new int[WorldModel.noofPlayers];
            }
        }
        #endregion

        #region Member Properties

        /// <summary>
        /// Gets the desired role of the player
        /// </summary>
        public PlayerRole Role
        {
            get
            {
                // Requires formation to be set. It indexes the elected roles by uniform number.
                return formation.electedRoles[playerNo];
            }
        }

        /// <summary>
        /// Gets the team side of the player
        /// </summary>
        public FieldSide TeamSide
        {
            get
            {
                return Context.TeamSide;
            }
        }

        public int electedAttacker
        {
            get
            {
                // Same requirement as Role. It is compared with playerNo in the landmark rule and
                // in the dynamic-turn handling.
                return formation.mainAttacker;
            }
        }
        #endregion

        #region Member Methods

        /// <summary>
        /// General information processor and decision-maker of the player
        /// </summary>
        /// <param name="state">Latest state of the field as sent by the server</param>
        public override void Think(PerceptorState state)
        {
        }

        /// <summary>
        /// Runs one cycle of base processing and returns true when it has already chosen this
        /// cycle's motion: pre-kick-off, start-up, goal kick, fall recovery, goalie dive or dynamic
        /// turn. The order matters. The accelerometer filter and fall direction come before any
        /// handler, ballpos is settled before RetrievePlayerPositions stores distances to it, and
        /// the vote and statistics run last on the final ballpos.
        /// </summary>
        public bool ExecuteBasePlayerStrategy() {
                // Takes the first accelerometer entry. First throws on an empty collection, so
                // each perception must carry at least one reading.
                AccelerometerState accState = perceptorState.AccelerometerStates.First();
                Vector3 acc = accState.AccelerationVector;
                //implementing a simple LPF to filter this accelerometer readings
                if (!ACC.HasValue)
                {
                    // The first reading seeds the filter unchanged.
                    ACC = new Vector3(acc.X, acc.Y, acc.Z);
                }
                else
                {
                    double accX, accY, accZ;
                    // Exponential low-pass filter with weight 0.9 on the old value. For example, a
                    // previous X of 0 and a reading of 10 give 0.9*0 + 0.1*10 = 1.0, so a single
                    // jolt moves ACC only a little.
                    double tao = 0.9;
                    accX = tao * ACC.Value.X + (1 - tao) * acc.X;
                    accY = tao * ACC.Value.Y + (1 - tao) * acc.Y;
                    accZ = tao * ACC.Value.Z + (1 - tao) * acc.Z;
                    ACC = new Vector3(accX, accY, accZ);
                }

                // Before kick-off and after either goal the current action is dropped at once,
                // before the beam logic looks at counter.
                if (perceptorState.PlayMode == PlayMode.BeforeKickOff || perceptorState.PlayMode == PlayMode.GoalLeft || perceptorState.PlayMode == PlayMode.GoalRight)
                {
                    currentAction = PlayerAction.Idle;
                }
                // Pre-kick-off phase: before kick-off, the other side's kick-off, and after a
                // goal. While counter is 0 each call returns true here and zeroes counter again.
                // If counter is still nonzero on entry and isKickedOff is false, this call falls
                // through to normal processing, where the Idle action zeroes counter, and the
                // phase begins on the next call.
                if (perceptorState.PlayMode == PlayMode.BeforeKickOff || (Context.TeamSide == FieldSide.Right && perceptorState.PlayMode == PlayMode.KickOffLeft) || (Context.TeamSide == FieldSide.Left && perceptorState.PlayMode == PlayMode.KickOffRight) || perceptorState.PlayMode == PlayMode.GoalLeft || perceptorState.PlayMode == PlayMode.GoalRight)
                {

                    // An isKickedOff flag still true from the last kick-off restarts the sequence
                    // by zeroing counter.
                    if (isKickedOff)
                    {
                        isKickedOff = false;
                        counter = 0;
                    }

                    if (counter == 0)
                    {
                        // First 50 cycles of the phase: hold the initial posture and forget the
                        // old ball estimate.
                        if (beam_counter < 50)
                        {
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                            this.locomotor.initAgentPosture();
                            this.ballpos = new Vector3(0, 0, 0);

                        }
                        else if (beam_counter == 50)
                        {
                            // Beam exactly once, at cycle 50. reset_counter = 1 starts the
                            // post-beam countdown that runs in the else branch once play resumes.
                            reset_counter = 1;
                            // Each uniform number from 1 to 11 has a fixed start spot, either
                            // relative to the field dimensions or in absolute coordinates. Other
                            // numbers are not beamed.
                            if (playerNo == 1)
                                this.InitializePlayer(1, WorldModel.fieldXmin + 0.5, 0, 0); //Goalkeeper

                            if (playerNo == 2)
                                this.InitializePlayer(2, WorldModel.ownDX, -0.7, 0);
                            if (playerNo == 3)
                                this.InitializePlayer(3, WorldModel.ownDX-0.5, 0.7, 0);

                            if (playerNo == 4)
                                this.InitializePlayer(4, WorldModel.fieldXmin / 2-2, 0, 0);

                            if (playerNo == 5)
                                this.InitializePlayer(5, WorldModel.fieldXmin / 2, 1, 0);
                            if (playerNo == 6)
                                this.InitializePlayer(6, WorldModel.fieldXmin / 2, -1, 0);
                            if (playerNo == 7)
                                this.InitializePlayer(7, -1.5, 1.5, 0); //Mid1
                            if (playerNo == 8)
                                this.InitializePlayer(8, -1.5, -1.5, 0); //Mid2
                            if (playerNo == 9)
                            {
                                // In these three side and mode combinations, player 9 stands back
                                // at (-2, 0) with kickOffKick true, so no opening pass is started.
                                // Otherwise it is placed at the centre facing -20 degrees with HJ2
                                // moved to -20 degrees and kickOffKick false, which later starts
                                // FPassLeft once.
                                if ((Context.TeamSide == FieldSide.Left && perceptorState.PlayMode == PlayMode.GoalLeft) || (Context.TeamSide == FieldSide.Right && perceptorState.PlayMode == PlayMode.GoalRight) || (Context.TeamSide == FieldSide.Right && perceptorState.PlayMode == PlayMode.BeforeKickOff))
                                {
                                    this.InitializePlayer(9, -2, 0, 0);
                                    kickOffKick = true;
                                }
                                else
                                {
                                    this.InitializePlayer(9, -0.18, 0.025, -20);
                                    HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-20), 2);
                                    kickOffKick = false;
                                }
                                isKickedOff = true;
                            } //StrickerFw
                            if (playerNo == 10)
                                this.InitializePlayer(10, -1.5, 4, 0); //Forward2
                            if (playerNo == 11)
                                this.InitializePlayer(11,WorldModel.fieldXmin/4 , 0, 0); //Forward3

                        }
                        else if (beam_counter > 50)
                        {
                            // After the beam, HJ1 and HJ2 are centred and the forward walk is
                            // prepared each cycle until the play mode changes.
                            HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 1);
                            HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 5);
                            this.locomotor.initForwardWalk(1);
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                        }

                        // counter and globalCounter are zeroed on every pre-kick-off cycle, so the
                        // start-up and message timing restart from 0 when play resumes.
                        beam_counter++;
                        counter = 0;
                        globalCounter = 0;

                        return true;
                    }

                }
                else
                {

                    // Outside the pre-kick-off modes the beam count restarts, and a running
                    // post-beam countdown keeps the agent Idle with its ball estimate at the
                    // origin. For example, reset_counter 1 after a beam counts 2, 3, … 16, and on
                    // reaching 16 it becomes -1 and isKickedOff is set.
                    beam_counter = 0;
                    if (reset_counter >= 1)
                    {
                        currentAction = PlayerAction.Idle;
                        currentSubAction = PlayerAction.Idle;

                        this.locomotor.initForwardWalk(1);
                        ballpos = new Vector3(0, 0, 0);

                        reset_counter++;
                    }
                    if (reset_counter > 15)
                    {
                        reset_counter = -1;
                        isKickedOff = true;
                    }

                }
                // In play-on or a kick-off, the countdown is cut short during the first 10 cycles
                // after a reset, so normal play starts after one cycle instead of fifteen.
                if (perceptorState.PlayMode == PlayMode.PlayOn || perceptorState.PlayMode == PlayMode.KickOffLeft || perceptorState.PlayMode == PlayMode.KickOffRight)
                {
                    if (globalCounter < 10)
                    {
                        reset_counter = -1;
                        isKickedOff = true;

                    }
                }

                // Advances the step index of the current action. ExecuteAction and the Locomotor
                // routines read counter as that index.
                counter++;


                // Shift the LLJ3 and LLJ4 histories before anything reads them this cycle.
                // history_llj4 stores degrees, while history_llj4_fwdStop stores radians to match
                // the radian thresholds in the AreBothStepsOnGround3x3 checks.
                llj3[0] = llj3[1];
                llj3[1] = Body.LLJ3.Angle.Degrees;
                history_llj4[0] = history_llj4[1];
                history_llj4[1] = Body.LLJ4.Angle.Degrees;
                history_llj4_fwdStop[0] = history_llj4_fwdStop[1];
                history_llj4_fwdStop[1] = history_llj4_fwdStop[2];
                history_llj4_fwdStop[2] = Body.LLJ4.Angle.Radians;
                // Support information is refreshed only when force readings exist. The previous
                // foot and phase are saved first, so the last and current values are both
                // available.
                if (perceptorState != null && perceptorState.ForceStates != null)
                {
                    LastSupportingFoot = WhichFootCurrentlyOnGround;
                    LastSupportPhase = CurrentSupportPhase;
                    CurrentSupportPhase = UpdateFootSupportPhaseInformation(perceptorState);
                    WhichFootCurrentlyOnGround = UpdateSupportingFootInformation(perceptorState);
                    // Shift the five-entry supporting-foot history, newest at index 4.
                    SupportingFoot[0] = SupportingFoot[1];
                    SupportingFoot[1] = SupportingFoot[2];
                    SupportingFoot[2] = SupportingFoot[3];
                    SupportingFoot[3] = SupportingFoot[4];
                    SupportingFoot[4] = WhichFootCurrentlyOnGround;
                }

                // While Idle, counter stays 0, so an action adopted later in this cycle starts at
                // step 0 and reaches step 1 on the next call.
                if (currentAction == PlayerAction.Idle)
                    counter = 0;

                // globalCounter counts only the cycles that got past the pre-kick-off return
                // above.
                globalCounter++;

                // The first 19 cycles after a reset only prepare the forward walk and return true,
                // so the rest of the method first runs on the 20th cycle.
                if (globalCounter < 20)
                {
                    this.locomotor.initForwardWalk(2);
                    return true;
                }


                // Wrap back to 0. Every modulus schedule below restarts at that point.
                if (globalCounter == 60000)
                {
                    globalCounter = 0;
                }
                // Cleared on each cycle. Any handler that picks the motion sets it again.
                interruptHandled = false;

                // update delta time
                this.dt = perceptorState.SimulationTime.TotalSeconds - startTime;
                #region Initialization of Roboviz
                // Visual shapes are created once, on the 20th cycle, which is the first cycle past
                // the start-up return, and only if robovizON is already true.
                if (this.globalCounter == 20)
                {
                    if (robovizON)
                    {
                        // new remote visualiser instance
                        this.roboViz = new RoboVizRemote(this);

                        // add a dot at the current position of the agent
                        this.locationDot = new Dot { PixelSize = 5, Color = Color.Black, IsVisible = false };

                        // register the dot under a new set named "localisation"
                        this.roboViz.Add(new ShapeSet("localisation") { locationDot });

                        // create a line representing the agent's orientation
                        this.orientationLine = new Line { PixelThickness = 1, Color = Color.Red, IsVisible = false };
                        this.roboViz.Add(new ShapeSet("orientation") { orientationLine });

                        // add a dot at the ball position
                        this.ballDot = new Dot { PixelSize = 8, Color = Color.Blue, IsVisible = false };
                        this.roboViz.Add(new ShapeSet("ball") { ballDot });

                        this.ExtraDot = new Dot { PixelSize = 8, Color = Color.Cyan, IsVisible = false };
                        this.roboViz.Add(new ShapeSet("extradot") { this.ExtraDot });

                        this.fwDot = new Dot { PixelSize = 5, Color = Color.Red, IsVisible = false };

                        this.roboViz.Add(new ShapeSet("fw") { this.fwDot });

                        this.bwDot = new Dot { PixelSize = 5, Color = Color.White, IsVisible = false };

                        this.roboViz.Add(new ShapeSet("bw") { this.bwDot });
                        this.slwDot = new Dot { PixelSize = 5, Color = Color.Yellow, IsVisible = false };

                        this.roboViz.Add(new ShapeSet("slw") { this.slwDot });
                        this.srwDot = new Dot { PixelSize = 5, Color = Color.Blue, IsVisible = false };

                        this.roboViz.Add(new ShapeSet("srw") { this.srwDot });


                        this.currentDot = new Dot { PixelSize = 5, Color = Color.Orange, IsVisible = false };

                        this.roboViz.Add(new ShapeSet("current") { this.currentDot });

                        this.bestDot = new Circle { PixelThickness = 1, Color = Color.White, RadiusMetres = 0.2, IsVisible = false };

                        this.roboViz.Add(new ShapeSet("bestDot") { bestDot });
                        // Ten collision circles, thirty obstacle circles and ten lines are each
                        // registered under their own numbered set name.
                        collisionDot = new Circle[10];
                        for (int i = 0; i < 10; i++)
                        {
                            collisionDot[i] = new Circle { PixelThickness = 1, Color = Color.Red, RadiusMetres = 0.3, IsVisible = false };
                            this.roboViz.Add(new ShapeSet("collision" + i) { collisionDot[i] });
                        }
                        obstaclesDot = new Circle[30];
                        for (int i = 0; i < 30; i++)
                        {
                            obstaclesDot[i] = new Circle { PixelThickness = 1, Color = Color.Yellow, RadiusMetres = 0.2, IsVisible = false };
                            this.roboViz.Add(new ShapeSet("obstacle" + i) { obstaclesDot[i] });
                        }
                        this.TTBCircle = new Circle { PixelThickness = 1, Color = Color.Yellow, RadiusMetres = 0.45, IsVisible = false };
                        this.roboViz.Add(new ShapeSet("TTBCircle") { TTBCircle });

                        lines = new Line[10];
                        for (int i = 0; i < 10; i++)
                        {
                            lines[i] = new Line { PixelThickness = 1, Color = Color.White, IsVisible = false };
                            this.roboViz.Add(new ShapeSet("line" + i) { lines[i] });
                        }
                        this.polygon = new Polygon { Color = Color.White, IsVisible = false };
                        polygon.Color = Color.White;
                        this.roboViz.Add(new ShapeSet("polygon") { polygon });



                        // The annotation is created, given text and a position, and then hidden
                        // until ExecuteAction shows it.
                        this.annotation = new FieldAnnotation { Color = Color.Pink, IsVisible = true };
                        this.roboViz.Add(new ShapeSet("Annotation") { annotation });
                        annotation.Text = "Idle";
                        annotation.Position = localizer.Position;

                        annotation.IsVisible = false;




                        this.broadcastMsg = new FieldAnnotation { Color = Color.Pink, IsVisible = true };
                        this.roboViz.Add(new ShapeSet("broadcastMsg") { broadcastMsg });
                        broadcastMsg.Text = "Idle";
                        broadcastMsg.Position = localizer.Position;

                        broadcastMsg.IsVisible = false;
                    }
                }
                #endregion


                // localize
                if (currentAction == PlayerAction.WalkTo && currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurnBP || (currentAction == PlayerAction.BackWalk))
                    this.localizer.localize(perceptorState, counter, currentAction, Context.TeamSide, Body.HJ1.Angle.Radians, false);
                else
                    this.localizer.localize(perceptorState, counter, currentAction, Context.TeamSide, Body.HJ1.Angle.Radians);


                // Each gyro reading is scaled by 0.02 and added to the running sums. During a
                // get-up, SumGX and SumGY are zeroed on every reading, so fall detection starts
                // from zero once the get-up ends.
                if (perceptorState.GyroStates != null)
                {
                    foreach (GyroState gyroState in perceptorState.GyroStates)
                    {
                        GyroX = gyroState.XOrientation * 0.02;
                        GyroY = gyroState.YOrientation * 0.02;
                        GyroZ = gyroState.ZOrientation * 0.02;
                        SumGX += GyroX;
                        SumGY += GyroY;
                        SumGZ += GyroZ;
                        if (currentAction == PlayerAction.GetupFromBack || currentAction == PlayerAction.GetupFromBelly)
                        {
                            SumGX = 0;
                            SumGY = 0;
                        }
                    }

                    // Shift the 25-entry history one place toward index 0 and store the current
                    // sums at index 24. This happens only in cycles that have gyro data.
                    for (int i = 0; i <= 23; i++)
                    {
                        GyroOfPreviousFiveCycles[i] = GyroOfPreviousFiveCycles[i + 1];

                    }
                    GyroOfPreviousFiveCycles[24] = new Vector3(SumGX, SumGY, SumGZ);
                }

                // Forward fall sign: SumGX below -18 outside turning, delta-kick and
                // turn-toward-ball actions. Only WalkTo sets the direction flags here, and
                // fallingfrontfirsttime records the globalCounter of the first cycle of the
                // streak. For example, SumGX -20 while walking sets falling_front and clears
                // falling_back.
                if (SumGX < fallingfrontThreshold && currentAction != PlayerAction.SmallTurn && currentAction != PlayerAction.LeftDeltaKick && currentAction != PlayerAction.RightDeltaKick && currentAction != PlayerAction.TurnTowardsBall && currentAction != PlayerAction.TurnTowardsBall2 && currentSubAction != PlayerAction.SmallTurn && currentSubAction != PlayerAction.Turn)
                {
                    ShouldStabilize = true;
                    if (currentAction == PlayerAction.WalkTo)
                    {
                        if (falling_front == false)
                        {
                            fallingfrontfirsttime = globalCounter;
                        }
                        falling_front = true;
                        falling_back = false;
                    }
                }
                // Backward fall sign: SumGX above 8 under the same exclusions. Here the flags are
                // set in any such action, and fallingbackfirsttime records the first cycle of the
                // streak.
                if (SumGX > fallingbackThreshold && currentAction != PlayerAction.SmallTurn && currentAction != PlayerAction.LeftDeltaKick && currentAction != PlayerAction.RightDeltaKick && currentAction != PlayerAction.TurnTowardsBall && currentAction != PlayerAction.TurnTowardsBall2 && currentSubAction != PlayerAction.SmallTurn && currentSubAction != PlayerAction.Turn)
                {
                    ShouldStabilize = true;
                    if (falling_back == false)
                    {
                        fallingbackfirsttime = globalCounter;
                    }
                    falling_back = true;
                    falling_front = false;
                }
                // Get-ups clear all three fall flags, so a running get-up is never taken for a new
                // fall sign.
                if ((currentAction == PlayerAction.GetupFromBack || currentAction == PlayerAction.GetupFromBelly))
                {
                    ShouldStabilize = false;
                    falling_back = false;
                    falling_front = false;
                }
                // A sum with magnitude over 100 also clears the three flags, so only moderate
                // values count as a fall sign.
                if (Math.Abs(SumGX) > 100)
                {
                    ShouldStabilize = false;
                    falling_back = false;
                    falling_front = false;
                }
                // With useStabilization true, ShouldStabilize is cleared right after the threshold
                // checks. The Stabilize branch below is therefore not taken from here, and the
                // fall-direction path handles the cycle.
                bool useStabilization = true; // contribution-adaptive control of stabilization
                if (useStabilization)
                {
                    ShouldStabilize = false;
                }
                // Player 9 starts its opening FPassLeft exactly once after a beam left kickOffKick
                // false. Setting the flag to true first stops a repeat.
                if (playerNo == 9 && !kickOffKick)
                {
                    kickOffKick = true;
                    this.ExecuteAction(PlayerAction.FPassLeft, null, null, false);
                }
                if (ShouldStabilize)
                {
                    return Stabilize();
                }
                else
                {
                    // Outside get-ups, falldirection comes from the accelerometer. During a get-up
                    // it is pinned to the matching side, so the get-up handler keeps driving it.
                    FallDirection falldirection = FallDirection.None;
                    if (currentAction != PlayerAction.GetupFromBack && currentAction != PlayerAction.GetupFromBelly) {
                        falldirection = this.locomotor.hasFallen(ACC.Value);
                    }
                    else if (currentAction == PlayerAction.GetupFromBelly)
                    {
                        falldirection = FallDirection.Belly;
                    }
                    else if (currentAction == PlayerAction.GetupFromBack) {
                        falldirection = FallDirection.Back;
                    }
                    // A goalie in CenterSplit is given a Belly fall direction. That makes
                    // cannotInterruptAction true and blocks localization and ball updates, while
                    // its own dive block further down returns before the fall handlers.
                    if(playerNo==1 && currentAction == PlayerAction.CenterSplit)
                        falldirection = FallDirection.Belly;
                    bool cannotInterruptAction = false;
                    // cannotInterruptAction is true on any detected fall, in the first 185 steps
                    // of a back get-up, and in the first 135 steps of a belly get-up. While it is
                    // set, the second localization, the ball-seen report and the direct ball
                    // update are skipped.
                    if (falldirection != FallDirection.None || (currentAction == PlayerAction.GetupFromBack && counter < 185) || (currentAction == PlayerAction.GetupFromBelly && counter < 135))
                    {
                        cannotInterruptAction = true;
                    }


                    double xposition = 0;
                    double yposition = 0;
                    // Localize again and average the last five positions. For example, X values of
                    // -3, -3.2, -3.1, -3.0 and -3.2 average to -3.1.
                    if (!cannotInterruptAction)
                    {
                        if (currentAction == PlayerAction.WalkTo || currentAction == PlayerAction.BackWalk)
                            this.localizer.localize(perceptorState, counter, currentAction, Context.TeamSide, Body.HJ1.Angle.Radians);//Here angle 1 isneeded in case of a scene where it goes to the right or left
                        else
                            this.localizer.localize(perceptorState, counter, currentAction, Context.TeamSide, Body.HJ1.Angle.Radians);
                        if (positionHistory.Count == 5)
                        {
                            positionHistory.Dequeue();
                        }
                        positionHistory.Enqueue(localizer.Position);

                        foreach (var position in positionHistory)
                        {
                            xposition += position.X;
                            yposition += position.Y;
                        }
                        xposition = xposition / positionHistory.Count;
                        yposition = yposition / positionHistory.Count;
                    }

                    // Failure is checked before the role comparisons, so a fallen agent reports
                    // Failure whatever its role.
                    myState = (int)PlayerState.Defender;
                    if (currentAction == PlayerAction.GetupFromBack || currentAction == PlayerAction.GetupFromBelly || currentAction == PlayerAction.CenterSplit)
                    {
                        myState = (int)PlayerState.Failure;
                    }
                    else if (playerNo == currentMainAttacker)
                    {
                        myState = (int)PlayerState.Main;
                    }
                    else if (playerNo == SupportingLeftAttacker)
                    {
                        myState = (int)PlayerState.SupportingLeft;
                    }
                    else if (playerNo == SupportingRightAttacker)
                    {
                        myState = (int)PlayerState.SupportingRight;
                    }

                    // When the ball is seen, reset the miss counter and pass theta and phi through
                    // separate one-dimensional filters before compensation.
                    if (perceptorState.BallPosition != null)
                    {
                        ballNotFoundCounter = 0;

                        //Adding the EKF Here
                        double z1, xkf2hat;
                        z1 = (this.perceptorState.BallPosition.Value.Theta.Radians);
                        // The error is pushed back to 0.9 whenever it falls below 0.3, so the gain
                        // never settles low and each new reading keeps a large share.
                        if (cerror2 < 0.3)
                            cerror2 = 0.9;
                        this.pstate2 = this.cstate2;
                        this.perror2 = this.cerror2;
                        // Gain = error / (error + 0.1225). Starting from error 1, the gain is
                        // 0.891, the estimate becomes 0.891 times the first reading, and the error
                        // becomes 0.109. On the next cycle that error is raised to 0.9, giving a
                        // gain of 0.880.
                        kgain2 = this.cerror2 / (this.cerror2 + 0.1225);
                        this.cstate2 = this.pstate2 + kgain2 * (z1 - this.pstate2);
                        this.cerror2 = (1 - kgain2) * this.perror2;
                        xkf2hat = this.cstate2;


                        //Adding the EKF Here
                        double z2, ykf2hat;
                        z2 = (this.perceptorState.BallPosition.Value.Phi.Radians);
                        if (cerror3 < 0.3)
                            cerror3 = 0.9;
                        this.pstate3 = this.cstate3;
                        this.perror3 = this.cerror3;
                        // Same update for phi, with 0.148 in the gain denominator. From error 0.9
                        // the gain is 0.9 / 1.048 = 0.859.
                        kgain3 = this.cerror3 / (this.cerror3 + 0.148);
                        this.cstate3 = this.pstate3 + kgain3 * (z2 - this.pstate3);
                        this.cerror3 = (1 - kgain3) * this.perror3;
                        ykf2hat = this.cstate3;

                        // Add the HJ1 angle to the filtered theta and the HJ2 angle to the
                        // filtered phi, both in degrees.
                        double theta_t_turnCompensate = cstate2 * 180 / Math.PI + Body.HJ1.Angle.Degrees;
                        double phi_t_turnCompensate = cstate3 * 180 / Math.PI + Body.HJ2.Angle.Degrees;
                        // Project the raw distance onto the ground with cos(phi). For example,
                        // distance 2 at phi -30 degrees gives 2 * 0.866 = 1.732. Angles past 90
                        // degrees would give a negative value, which is clamped to 0.
                        double Distance_toUse = perceptorState.BallPosition.Value.Distance * Math.Cos(Angle.DegreesToRadians(phi_t_turnCompensate));
                        if (Distance_toUse < 0)
                        {
                            Distance_toUse = 0;
                        }
                        // The ground distance is rounded to 3 decimals before it is stored.
                        ballPolar = new Polar(((Math.Round(Distance_toUse, 3))), Angle.FromDegrees(theta_t_turnCompensate),
                            Angle.FromDegrees(phi_t_turnCompensate));
                    }
                    else
                    {
                        ballNotFoundCounter++;
                    }


                    // ballPolar survives up to 28 consecutive misses, so short losses of sight
                    // keep the last bearing.
                    if (ballNotFoundCounter > 28)
                    {
                        this.ballPolar = null;
                    }

                    // Teammate-info slots: each agent talks when globalCounter % 28 equals
                    // 2*playerNo - 2. Player 1 uses 0, player 2 uses 2, and so on up to player 11
                    // at 20. Player 1 also uses 22, 24 and 26 for opponent lists, so for uniform
                    // numbers 1 to 11 each of the 28 cycles has at most one speaker.
                    if (globalCounter % 28 == ((2 * playerNo) - 2))
                    {
                        bool ballpos_seen = false;
                        Vector3? ballpos_curr = new Vector3(0, 0, 0);
                        // The ball is reported as seen only when it was seen within the last 5
                        // cycles, ballPolar exists, and no fall or early get-up is running.
                        // Otherwise ballpos_seen is false and the origin is sent.
                        if ((ballNotFoundCounter < 6) && ballPolar != null && !cannotInterruptAction)
                        {
                            ballpos_seen = true;
                            var target = ballPolar.Value;
                            // World ball position from ballPolar, whose theta already includes
                            // HJ1, so only the body orientation is added. For example, ballPolar 1
                            // at 0 rad with Orientation2 pi/2 lands 1 along +y from the agent.
                            double ballx_position = localizer.Position.X + (target.Distance * Math.Cos(target.Theta.Radians + localizer.Orientation2));
                            double bally_position = localizer.Position.Y + (target.Distance * Math.Sin(target.Theta.Radians + localizer.Orientation2));
                            ballpos_curr = new Vector3(ballx_position, bally_position, 0);

                        }
                        // The message carries the uniform number, position, orientation, myState,
                        // current action, ball report, myMainAttacker and formation.roles.
                        Message msg = new Message(MessageType.teammateInfo);
                        msg.SetParameters("KK", playerNo, localizer.Position.X, localizer.Position.Y,
                            localizer.Orientation2, myState, currentAction, ballpos_seen, ballpos_curr.Value.X, ballpos_curr.Value.Y, myMainAttacker, formation.roles);
                        string info = msg.FormatMessage();
                        Context.Say(info);
                    }

                    else if (playerNo == 1 && globalCounter%28 == 22)
                    {
                        // Player 1 relays its opponent table in three chunks, numbers 1–4, 5–8 and
                        // 9–12, on three separate slots.
                        Message msg = new Message(MessageType.opponentInfo);
                        string info = msg.FormatOpponentsStateMessage(1,opponents, ballpos.Value, 1,4);
                        Context.Say(info);
                    }

                    else if (playerNo == 1 && globalCounter%28 == 24)
                    {
                        Message msg = new Message(MessageType.opponentInfo);
                        string info = msg.FormatOpponentsStateMessage(1,opponents, ballpos.Value, 5,8);
                        Context.Say(info);
                    }

                    else if (playerNo == 1 && globalCounter%28 == 26)
                    {
                        Message msg = new Message(MessageType.opponentInfo);
                        string info = msg.FormatOpponentsStateMessage(1,opponents, ballpos.Value, 9,12);
                        Context.Say(info);
                    }

                    // Only the first matching message from another agent is taken each cycle.
                    // ListenMessage returns null when none is heard.
                    heardMessage = ListenMessage(MessageType.teammateInfo);
                    
                    // A second listen, for opponent lists. When one is present, its entries
                    // replace the opponents slots by number below.
                    Message opponenentsMessage = new Message(MessageType.opponentInfo);
                    opponenentsMessage = ListenMessage(MessageType.opponentInfo);
                    //calc speed n orientation

                    if (globalCounter % 30 == 0)
                    {
                        // Every 30 cycles, each opponent in slots 2 to 11 is sampled. Speed is the
                        // distance moved since the last sample divided by the elapsed simulation
                        // time. For example, 0.9 in 0.6 s gives 1.5, which is left out of the
                        // average, while 0.6 in 0.6 s gives 1.0, which is recorded.
                        for (int i = 2; i < 12; i++)
                        {
                            //calculate time first
                            oldpos[i] = newpos[i];
                            oldtime[i] = newtime[i];
                            newpos[i] = opponents[i].pos;
                            newtime[i] = perceptorState.SimulationTime.TotalSeconds;
                            deltadistance[i] = Utility.getEuclideanDistance(oldpos[i], newpos[i]);
                            deltatime[i] = (newtime[i] - oldtime[i]);
                            oppvelocity[i] = deltadistance[i] / deltatime[i];
                            // Samples of 1.5 or more are kept out of the record and leave the
                            // average unchanged. The average covers every accepted sample since
                            // construction.
                            if (oppvelocity[i] < 1.5)
                            {
                                oppvelocityRecord[i].Add(oppvelocity[i]);
                                double sum = 0;
                                for (int j = 0; j < oppvelocityRecord[i].Count; j++)
                                {
                                    sum += oppvelocityRecord[i][j];
                                }
                                oppvelocityAvg[i] = (sum / oppvelocityRecord[i].Count);
                            }
                            opporientation[i] = Utility.getAngle2(oldpos[i], newpos[i]);
                        }
                        // maxOppVelocity is the largest per-opponent average. Slots 0 and 1 are
                        // never sampled, so they stay 0.
                        maxOppVelocity = 0;
                        for (int i = 0; i < 12; i++)
                        {
                            if (oppvelocityAvg[i] > maxOppVelocity)
                            {
                                maxOppVelocity = oppvelocityAvg[i];
                            }
                        }

                    }
                    // Heard opponent entries replace the opponents slot objects, indexed by their
                    // playerNo.
                    if (opponenentsMessage != null)
                    {
                        foreach (PlayerSeen oppInfo in opponenentsMessage.opps)
                        {
                            opponents[oppInfo.playerNo] = oppInfo;
                        }
                    }
                    // Every 200 cycles the opponent table is printed to the console.
                    if (globalCounter % 200 == 0)
                    {
                        foreach (PlayerSeen opp in opponents)
                        {
                            Console.WriteLine(opp.playerNo + " - " + opp.pos + " - " + opp.lastSeen);
                        }
                    }


                    // Direct ball update from the raw perception, with unfiltered angles and HJ1
                    // and HJ2 added in radians. It overwrites ballpos and appends to the
                    // five-entry history.
                    if (perceptorState.BallPosition != null && !cannotInterruptAction)
                    {
                        Vector3? currentBallpos = null;
                        Polar seenBall = perceptorState.BallPosition.Value;
                        // groundDistance = distance * cos(phi + HJ2). The x and y values then add
                        // that distance along theta + HJ1 + Orientation2 from the localized
                        // position.
                        double groundDistance = seenBall.Distance * Math.Cos(seenBall.Phi.Radians + Body.HJ2.Angle.Radians);
                        double ballx_position = localizer.Position.X + groundDistance * Math.Cos(seenBall.Theta.Radians + Body.HJ1.Angle.Radians + localizer.Orientation2);
                        double bally_position = localizer.Position.Y + groundDistance * Math.Sin(seenBall.Theta.Radians + Body.HJ1.Angle.Radians + localizer.Orientation2);
                        currentBallpos = new Vector3(ballx_position, bally_position, 0);
                        ballpos = currentBallpos.Value;
                        if (ballHistory.Count == 5)
                        {
                            ballHistory.Dequeue();
                        }
                        ballHistory.Enqueue(ballpos.Value);
                    }
                    else if (ballNotFoundCounter > 6)
                    {
                        // After more than 6 misses, ballpos follows GetBallPosition: a heard
                        // broadcast when one is available, otherwise the previous ballpos. Between
                        // 1 and 6 misses, ballpos is left unchanged.
                        Vector3? curBallpos = GetBallPosition();
                        if (curBallpos != null)
                        {
                            if (ballHistory.Count == 5)
                            {
                                ballHistory.Dequeue();
                            }
                            ballHistory.Enqueue(curBallpos.Value);
                        }
                        // ballpos takes the newest history entry, so a broadcast heard this cycle
                        // becomes the estimate.
                        if (ballHistory.Count > 0)
                        {
                            ballpos = ballHistory.Last();
                        }
                    }



                        // OPPONENT ESTIMATION
                        if (perceptorState.OppositionPositions != null)
                        {
                            // A fresh perception replaces the sighting list. On the 13th
                            // consecutive cycle without one the list becomes null, so
                            // RetrievePlayerPositions stops converting stale sightings.
                            this.opponentsPolar = perceptorState.OppositionPositions.ToList();
                            this.opponentNotFoundCounter = 0;
                        }
                        else
                        {
                            this.opponentNotFoundCounter++;
                        }

                        if (opponentNotFoundCounter > 12)
                        {
                            this.opponentsPolar = null;
                        }

                        // Teammate sightings follow the same 12-cycle rule.
                        if (perceptorState.TeamMatePositions != null)
                        {
                            this.teammatesPolar = perceptorState.TeamMatePositions.ToList();
                            this.teammateNotFoundCounter = 0;
                        }
                        else
                        {
                            this.teammateNotFoundCounter++;
                        }

                        if (teammateNotFoundCounter > 12)
                        {
                            this.teammatesPolar = null;
                        }

                        // This runs after ballpos is settled for this cycle, because it stores
                        // each opponent's distance to the ball.
                        this.RetrievePlayerPositions();
                        
                        //LandMark estimation
                        if (perceptorState.LandmarkPositions != null)
                        {
                            this.landmarkPolar = perceptorState.LandmarkPositions.ToList();

                            // Inside |y| < 7 and |x| < 12, or for any agent that is not
                            // electedAttacker, a cycle counts as a landmark hit only with at least
                            // two landmarks. Outside that box, electedAttacker needs just one.
                            if ((Math.Abs(localizer.Position.Y) < 7 && Math.Abs(localizer.Position.X) < 12) ||
                                playerNo != electedAttacker
                                )
                            {

                                if (landmarkPolar.Count > 1)
                                {
                                    this.landmarkNotFoundCounter = 0;
                                }
                                else
                                {
                                    this.landmarkNotFoundCounter++;
                                }
                            }
                            else
                            {
                                //consider otherwise
                                if (landmarkPolar.Count > 0)
                                {
                                    this.landmarkNotFoundCounter = 0;
                                }
                                else
                                {
                                    this.landmarkNotFoundCounter++;
                                }
                            }
                        }
                        else
                        {
                            this.landmarkNotFoundCounter++;
                        }
                        // After 13 straight misses the landmark list is dropped, and the head code
                        // below switches to its sweep.
                        if (landmarkNotFoundCounter > 12)
                        {
                            this.landmarkPolar = null;
                        }



                        // Drawing section: for a right-side team, the ball dot, location dot and
                        // orientation line are mirrored by negating both axes.
                        if (robovizON)
                        {
                            if (ballpos != null)
                            {
                                if (Context.TeamSide == FieldSide.Left)
                                {
                                    ballDot.Position = ballpos.Value;

                                }
                                else
                                {

                                    ballDot.Position = new Vector3(ballpos.Value.X * -1,
                                        ballpos.Value.Y * -1, 0);
                                }
                                // The ball dot is made visible only for the Goalie role.
                                if (this.Role == PlayerRole.Goalie)
                                {
                                    ballDot.IsVisible = true;
                                }
                                else
                                {
                                    ballDot.IsVisible = false;
                                }
                            }
                            else
                            {
                                ballDot.IsVisible = false;
                            }

                            this.locationDot.Position = localizer.Position;
                            this.locationDot.IsVisible = true;

                            // point the orientation line in the direction the agent is facing
                            this.orientationLine.End1 = localizer.Position;
                            this.orientationLine.End2 = localizer.Position + new Vector3(0.5 * Math.Cos(localizer.Orientation2), 0.5 * Math.Sin(localizer.Orientation2), 0);
                            this.orientationLine.IsVisible = true;

                            // The left-side branch repeats the position and line set just above.
                            // The right side replaces them with mirrored values.
                            if (Context.TeamSide == FieldSide.Left)
                            {
                                this.locationDot.Position = localizer.Position;
                                this.locationDot.IsVisible = true;

                                // point the orientation line in the direction the agent is facing
                                this.orientationLine.End1 = localizer.Position;
                                this.orientationLine.End2 = localizer.Position + new Vector3(0.5 * Math.Cos(localizer.Orientation2), 0.5 * Math.Sin(localizer.Orientation2), 0);
                            }
                            else
                            {
                                this.locationDot.Position = new Vector3(localizer.Position.X * -1, localizer.Position.Y * -1, 0);
                                this.locationDot.IsVisible = true;
                                // Mirroring turns the heading by pi, and a negative result gets
                                // 2pi added. For example, Orientation2 0.5 gives 0.5 - 3.142 =
                                // -2.642, then + 6.283 = 3.642.
                                double orien = localizer.Orientation2 - Math.PI;
                                if (orien < 0)
                                    orien = 2 * Math.PI + orien;
                                // point the orientation line in the direction the agent is facing
                                this.orientationLine.End1 = new Vector3(localizer.Position.X * -1, localizer.Position.Y * -1, 0);
                                this.orientationLine.End2 = new Vector3((localizer.Position.X * -1) + 0.5 * Math.Cos(orien), (localizer.Position.Y * -1) + 0.5 * Math.Sin(orien), 0);

                            }
                            this.orientationLine.IsVisible = true;


                            // roleTarget and the line from the agent to it are shown for every
                            // role except Goalie.
                            this.ExtraDot.Position = roleTarget;
                            this.lines[0].End1 = localizer.Position;
                            this.lines[0].End2 = roleTarget;
                            if (this.Role == PlayerRole.Goalie)
                            {
                                this.ExtraDot.IsVisible = false;

                                this.lines[0].IsVisible = false;

                            }
                            else
                            {
                                this.ExtraDot.IsVisible = true;

                                this.lines[0].IsVisible = true;

                            }

                        }
                        bool DOccupied = worldModel.DOccupied();
                        bool entering = worldModel.enteringinD();
                        // A goalie in a dive or centre split keeps executing that move every cycle
                        // and returns at once. This skips the fall handlers, head control, the
                        // vote and the statistics.
                        if (playerNo == 1)//goalkeepr logic
                        {
                            if (currentAction == PlayerAction.DiveLeft || currentAction == PlayerAction.DiveRight || currentAction == PlayerAction.CenterSplit)
                            {
                                if (currentAction == PlayerAction.DiveLeft)
                                {
                                    ActionArgs args = new DiveLeftActionArgs();
                                    this.ExecuteAction(null, null, false, ref args);
                                }
                                else if (currentAction == PlayerAction.DiveRight)
                                {
                                    ActionArgs args = new DiveRightActionArgs();
                                    this.ExecuteAction(null, null, false, ref args);
                                }
                                else
                                {
                                    ActionArgs args = new CenterSplitActionArgs();
                                    this.ExecuteAction(null, null, false, ref args);
                                }
                                this.interruptHandled = true;
                                return true;
                            }
                        }

                        // In this team's own goal kick the agent takes the second initial posture.
                        // The fall handlers in the same else-if chain are skipped, but the head
                        // control below still runs.
                        if ((Context.TeamSide == FieldSide.Left && perceptorState.PlayMode == PlayMode.GoalKickLeft) || (Context.TeamSide == FieldSide.Right && perceptorState.PlayMode == PlayMode.GoalKickRight))
                        {
                            locomotor.initAgentPosture2();
                            interruptHandled = true;

                        }
                        else if (falldirection == FallDirection.Belly || currentAction == PlayerAction.GetupFromBelly) {
                            // Belly case: clear the fall and stabilization flags and drive the
                            // belly get-up with the detected direction. This also runs on every
                            // cycle while that get-up is current, which keeps stepping it.
                            // ExecuteAction adopts a new get-up at once and restarts counter.
                            interruptHandled = true;
                            this.coming_in = false;
                            this.ShouldStabilize = false;
                            this.falling_back = false;
                            this.falling_front = false;
                            ActionArgs args = new GetupFromBellyActionArgs();
                            this.ExecuteAction(null, falldirection, false, ref args);
                        }
                        else if (falldirection == FallDirection.Left)
                        {
                            // A fall to the left only moves LAJ2 to 95 degrees with gain 15 and
                            // marks the cycle handled. No get-up is started here.
                            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(95), 15);
                            interruptHandled = true;
                            this.coming_in = false;
                            this.ShouldStabilize = false;
                            this.falling_back = false;
                            this.falling_front = false;
                        }
                        else if (falldirection == FallDirection.Right)
                        {
                            // Mirror of the left case, with RAJ2 moved to -95 degrees.
                            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-95), 15);
                            interruptHandled = true;
                            this.coming_in = false;
                            this.ShouldStabilize = false;
                            this.falling_back = false;
                            this.falling_front = false;
                        }
                        else if (falldirection == FallDirection.Back || currentAction == PlayerAction.GetupFromBack)
                        {
                            // Back case: the same flag reset, then the back get-up, which is
                            // likewise re-driven on every cycle while it is current.
                            interruptHandled = true;
                            this.coming_in = false;
                            this.ShouldStabilize = false;
                            this.falling_back = false;
                            this.falling_front = false;
                            ActionArgs args = new GetupFromBackActionArgs();
                            this.ExecuteAction(null, falldirection, false, ref args);
                        }

                        // Head control is skipped during get-ups, where the HJ1 speed is set to 0
                        // instead.
                        if (currentAction != PlayerAction.GetupFromBack && currentAction != PlayerAction.GetupFromBelly)
                        {
                            double dist = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
                            // Farther than 2 from the ball, the head tracks the ball bearing while
                            // landmarks are recent, and sweeps once they have been missing for
                            // more than 12 cycles.
                            if (dist > 2.0)
                            {
                                if (landmarkNotFoundCounter <= 12)
                                {
                                    if (ballPolar != null)
                                        HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(ballPolar.Value.Theta.Degrees), 5);
                                    else
                                        HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 2);
                                }
                                else
                                {
                                    // Sweep: HJ1 is steered toward 2*sin(2*pi*dt/1.5 + 0.2) rad,
                                    // which has a 1.5 s period, with a speed of 5 times the error.
                                    // For example, dt 0 gives a target angle of 0.397 rad, and
                                    // from HJ1 0 a speed of 1.99 rad/s.
                                    double HJ1Part = 0;
                                    HJ1Part = Body.HJ1.Angle.Radians;
                                    double wanted = 2 * Math.Sin(2 * Math.PI * dt / 1.5 + 0.2);
                                    double dir = (wanted - HJ1Part) * 5;
                                    Body.HJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(dir);
                                }
                            }
                            else
                            {
                                // Near the ball, the head is held straight during the listed
                                // kicks. Otherwise the same landmark rule picks between sweep and
                                // ball tracking.
                                if ((currentAction == PlayerAction.LeftDeltaKick || currentAction == PlayerAction.LeftDeltaKick ||
                                        currentAction == PlayerAction.KickLeft || currentAction == PlayerAction.KickRight))
                                {
                                    HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 2);
                                }
                                else
                                {
                                    if (landmarkNotFoundCounter > 12)
                                    {
                                        double HJ1Part = 0;
                                        HJ1Part = Body.HJ1.Angle.Radians;
                                        double wanted = 2 * Math.Sin(2 * Math.PI * dt / 1.5 + 0.2);
                                        double dir = (wanted - HJ1Part) * 5;
                                        Body.HJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(dir);
                                    }
                                    else if (ballPolar != null)
                                        HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(ballPolar.Value.Theta.Degrees), 5);
                                    else
                                        HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 2);

                                }
                            }
                            // HJ2 tilt is -30 degrees for KickLeftLong, -10 degrees within 0.4 of
                            // the ball when not turning towards it, and 0 otherwise.
                            if (currentAction == PlayerAction.KickLeftLong)
                            {
                                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-30), 2);
                            }
                            else if (dist < 0.4 && currentAction != PlayerAction.TurnTowardsBall)
                            {
                                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-10), 2);
                            }
                            else
                            {
                                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 2);
                            }
                        }
                        else
                        {
                            Body.HJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(0);
                        }

                        // main attacker turns dynamically towards a ball seen at a moderate angle
                        if (electedAttacker == playerNo)
                        {
                            // Dynamic turn for electedAttacker when within 1 of the ball or in the
                            // ApproachBall behavior. A ball over 0.45 away at a bearing between 15
                            // and 50 degrees, during WalkTo with walkgain at least 5, switches
                            // currentSubAction to a left or right dynamic turn by the bearing's
                            // sign.
                            if (Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 1 || currentBehavior == PlayerBehavior.ApproachBall)
                            {
                                if (ballPolar != null && ballPolar.Value.Distance > 0.45
                                    && Math.Abs(ballPolar.Value.Theta.Degrees) > 15 && Math.Abs(ballPolar.Value.Theta.Degrees) < 50
                                    && currentAction == PlayerAction.WalkTo && currentSubAction != PlayerAction.SmallTurn
                                    && currentAction != PlayerAction.TurnTowardsBall && locomotor.walkgain >= 5)
                                {
                                    if (ballPolar.Value.Theta.Degrees > 0)
                                        currentSubAction = PlayerAction.DynamicLeftTurn;
                                    else if (ballPolar.Value.Theta.Degrees < 0)
                                        currentSubAction = PlayerAction.DynamicRightTurn;
                                    else
                                        currentSubAction = PlayerAction.Idle;
                                }

                                // While the bearing stays between 15 and 50 degrees, the walk is
                                // re-issued toward ballpos with fixed arguments and the cycle is
                                // marked handled. Once it leaves that band, the sub-action drops
                                // back to Idle.
                                if ((currentSubAction == PlayerAction.DynamicLeftTurn || currentSubAction == PlayerAction.DynamicRightTurn)
                                    && ballPolar != null && Math.Abs(ballPolar.Value.Theta.Degrees) > 15 && Math.Abs(ballPolar.Value.Theta.Degrees) < 50)
                                {
                                    interruptHandled = true;
                                    this.ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, new string[] { "8", "0.45", "5", "false", "false", "1" });
                                }
                                else if (currentSubAction == PlayerAction.DynamicLeftTurn || currentSubAction == PlayerAction.DynamicRightTurn)
                                {
                                    currentSubAction = PlayerAction.Idle;
                                }
                            }
                        }
                        // Sub-actions only refine WalkTo, so they are cleared for any other
                        // action.
                        if (currentAction != PlayerAction.WalkTo)
                        {
                            currentSubAction = PlayerAction.Idle;
                        }

                        // Per-second opponent log for the numbers listed in playersLogging. A line
                        // is appended only when game time is an exact whole second, for opponents
                        // 1 to 9 whose lastSeen is positive.
                        if (isLoggingForDMEnabled)
                        {
                            for (int i = 0; i < playersLogging.Count; i++)
                            {
                                if (playersLogging[i] == playerNo)
                                {
                                    lock (sync)
                                    {

                                        if ((perceptorState.GameTime.TotalSeconds - (int)perceptorState.GameTime.TotalSeconds) == 0)//log each second
                                        {
                                            for (int counterOppLog = 1; counterOppLog <= 9; counterOppLog++)
                                            {
                                                PlayerSeen opponent = opponents[counterOppLog];
                                                if (opponent.lastSeen > 0)
                                                {
                                                    logCache.Add(perceptorState.GameTime.TotalSeconds.ToString() + "," + opponent.playerNo.ToString() + "," + opponent.pos.X.ToString() + "," + opponent.pos.Y.ToString() + "," + opponent.pos.Z.ToString() + "," + ballpos.Value.X.ToString() + "," + ballpos.Value.Y.ToString() + "," + ballpos.Value.Z.ToString());
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        // pollInterval is forced to 1, so globalCounter % 1 == 0 holds on every
                        // cycle and the vote runs each time.
                        pollInterval = 1;
                        if (ballpos != null && globalCounter % pollInterval == 0)
                        {
                            Vector3 prevBallLocation = new Vector3(0, 0, 0);

                            // costFunction names the player with minimal cost for the current ball
                            // position. The result goes out in this agent's next teammate message.
                            myMainAttacker = costFunction.PlayerWithMinimalCostFunction(ballpos.Value, 1, playerNo, myRole);

                        }

                        // Count cycles by ball half. Negative X goes to the left timer, positive X
                        // to the right timer, and exactly 0 to neither.
                        if (ballpos.Value.X < 0)
                        {
                            ballOnLeftPositionTimer++;
                        }
                        else if (ballpos.Value.X > 0)
                        {
                            ballOnRightPositionTimer++;
                        }

                        totalTimeStatistics = ballOnLeftPositionTimer + ballOnRightPositionTimer;
                        // Integer percentages: left 3 and right 1 give 300 / 4 = 75 and 100 / 4 =
                        // 25. Uneven totals truncate.
                        ballOnLeftPercentage = (ballOnLeftPositionTimer * 100) / totalTimeStatistics;
                        ballOnRightPercentage = (ballOnRightPositionTimer * 100) / totalTimeStatistics;
                        //contribution to find whether weak or strong team

                        leftTeamMinimumDistance = 30;
                        rightTeamMinimumDistance = 30;
                        //contribution for ball posession
                        for (int i = 1; i <= 11; i++)
                        {
                            double teammateBallDistance;
                            // Nearest teammate distance to the ball over slots 1 to 11, starting
                            // from 30. The opponent loop below does the same over opponent slots 1
                            // to 11.
                            teammateBallDistance = Math.Sqrt((ballpos.Value.X - teammates[i].pos.X) * (ballpos.Value.X - teammates[i].pos.X) + (ballpos.Value.Y - teammates[i].pos.Y) * (ballpos.Value.Y - teammates[i].pos.Y));
                            if (teammateBallDistance < leftTeamMinimumDistance)
                            {
                                leftTeamMinimumDistance = teammateBallDistance;
                            }
                        }

                        for (int i = 1; i <= 11; i++)
                        {
                            double oppBallDistance;
                            oppBallDistance = Math.Sqrt((ballpos.Value.X - opponents[i].pos.X) * (ballpos.Value.X - opponents[i].pos.X) + (ballpos.Value.Y - opponents[i].pos.Y) * (ballpos.Value.Y - opponents[i].pos.Y));
                            if (oppBallDistance < rightTeamMinimumDistance)
                            {
                                rightTeamMinimumDistance = oppBallDistance;
                            }
                        }

                        // Possession needs a 0.2 margin. Teammates at 1.0 against opponents at 1.3
                        // count for this team, while 1.0 against 1.1 counts for neither.
                        if (leftTeamMinimumDistance + 0.2 < rightTeamMinimumDistance)
                        {
                            KKPlayersBallPossessionTimer++;
                        }
                        else if (rightTeamMinimumDistance + 0.2 < leftTeamMinimumDistance)
                        {
                            OpPlayersBallPossessionTimer++;
                        }

                        // Shares of possession over the decided cycles only. Because both timers
                        // start at 1, each share starts at 50.
                        KKPlayersBallPossessionPercentage = ( KKPlayersBallPossessionTimer / (KKPlayersBallPossessionTimer + OpPlayersBallPossessionTimer))*100;
                        OpPlayersBallPossessionPercentage = ( OpPlayersBallPossessionTimer / (KKPlayersBallPossessionTimer+OpPlayersBallPossessionTimer))*100;
                        
                        // Every 2500 cycles, three tests each score a point for a strong opponent:
                        // a fastest average speed over 0.45, the ball more often at negative X,
                        // and more opponent possession. Two or more points set isWeakTeam false.
                        // For example, speed 0.5 with more opponent possession but the ball mostly
                        // at positive X scores 2, which means strong.
                        if (globalCounter % 2500 == 0)
                        {
                            int strongTests = 0;
                            if (maxOppVelocity > 0.45)
                            {
                                strongTests += 1;
                            }
                            if (ballOnLeftPercentage > ballOnRightPercentage)
                            {
                                strongTests += 1;
                            }
                            if (OpPlayersBallPossessionPercentage > KKPlayersBallPossessionPercentage)
                            {
                                strongTests += 1;
                            }
                            if (strongTests > 1)
                            {
                                isWeakTeam = false;
                            }
                            else
                            {
                                isWeakTeam = true;
                            }
                        }
                        // True tells the caller that this cycle's motion was already handled here.
                        if (this.interruptHandled || this.coming_in)
                            return true;
                        else
                            return false;
                }
            }

        /// <summary>
        /// Drives a staged walk-down and returns true while it owns the cycle. With stabilizing
        /// set, the walk is re-issued at a falling gain until the gain reaches 1, which sets
        /// stopCounter to 1. Later calls re-init the current gait's posture until stopCounter
        /// reaches the locomotor's warm-up time, and then the action is reset to Idle. It returns
        /// false when no stage is active.
        /// </summary>
        protected bool Stabilize()
        {
           
            // Stage 2: while stopCounter is between 1 and the warm-up time, hold the gait's
            // initial posture, chosen by action and walk direction, adding one to stopCounter per
            // call.
            if (stopCounter > 0 && stopCounter < locomotor.getWarmUpTime(currentAction))
            {
                if (currentAction == PlayerAction.WalkTo && currentSubAction!= PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn)
                    locomotor.initAgentPosture2();
                else if (currentAction == PlayerAction.WalkToFast)
                    locomotor.initWalkToFast(1);
                else if (currentAction == PlayerAction.BackWalk)
                    locomotor.initBackWalk(1);
                else if (currentAction == PlayerAction.SideWalkLeft)
                {
                    locomotor.initSideWalkLeft(2);
                }
                else if (currentAction == PlayerAction.SideWalkRight)
                {
                    locomotor.initSideWalkRight(2);
                }
                else if (currentAction == PlayerAction.SmallTurnBP || currentAction == PlayerAction.SmallTurn || currentSubAction == PlayerAction.SmallTurn)
                {
                    if (locomotor.direction == WalkDirection.Left)
                    {
                        locomotor.initSmallTurnLeft(2);
                    }
                    else if (locomotor.direction == WalkDirection.Right)
                    {
                        locomotor.initSmallTurnRight(2);
                    }
                }
                else if (currentAction == PlayerAction.Turn || currentSubAction == PlayerAction.Turn)
                {
                    if (locomotor.direction == WalkDirection.Left)
                    {
                        locomotor.initSideWalkLeft(2);
                    }
                    else if (locomotor.direction == WalkDirection.Right)
                    {
                        locomotor.initSideWalkRight(2);
                    }
                }else if (currentAction == PlayerAction.TurnTowardsBall)
                {
                    if (locomotor.direction == WalkDirection.Left)
                    {
                        locomotor.initSideWalkLeft(2);
                    }
                    else if (locomotor.direction == WalkDirection.Right)
                    {
                        locomotor.initSideWalkRight(2);
                    }
                }
                else
                {
                    locomotor.initAgentPosture();
                }
                stopCounter++;
                return true;
            }
            else if (stopCounter == locomotor.getWarmUpTime(currentAction))
            {
                // Stage 3: once the warm-up is finished, clear the action and counter so that the
                // next request is adopted by ExecuteAction.
                stopCounter = 0;
                currentAction = PlayerAction.Idle;
                currentSubAction = PlayerAction.Idle;
                counter = 0;

                return true;
            }

            // Stage 1 runs while stabilizing is set and stabilityCounter is below the slow-down
            // time for the current action.
            if (stabilizing && stabilityCounter < locomotor.getSlowDownTime(currentAction))
            {
                stabilityCounter++;
                // Walks lose 1 gain every 10 counter steps, or every 15 for WalkToFast. Starting
                // from 8 during WalkTo, gain 1 is reached after 7 drops, about 70 cycles, if the
                // slow-down time allows that many.
                if (currentAction == PlayerAction.WalkTo || currentAction == PlayerAction.WalkToFast || currentAction == PlayerAction.BackWalk)
                {
                    if (currentAction == PlayerAction.WalkToFast)
                    {
                        if (counter % 15 == 0)
                            reducedGain = reducedGain - 1;
                    }
                    else
                    {
                        if (counter % 10 == 0)
                            reducedGain = reducedGain - 1;
                    }

                    // At gain 1 the walk is reinitialised and stage 2 begins with stopCounter 1.
                    // The gain is put back to 8 for the next slow-down.
                    if (reducedGain == 1)
                    {
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;
                        if (currentAction == PlayerAction.WalkTo)
                            locomotor.initForwardWalk(1);
                        if (currentAction == PlayerAction.WalkToFast)
                            locomotor.initWalkToFast(1);
                        else if (currentAction == PlayerAction.BackWalk)
                            locomotor.initBackWalk(1);


                    }
                    else
                    {
                        // Re-issuing the same action makes ExecuteAction take its adopt path,
                        // which is how the lowered gain reaches the walk.
                        if (currentAction == PlayerAction.WalkTo)
                            this.ExecuteAction(currentAction, target, null, false, new string[] { "8", "0.45", reducedGain.ToString(), "false", "true" });
                        if (currentAction == PlayerAction.WalkToFast)
                            this.ExecuteAction(currentAction, target, null, false, new string[] { "8", "0.45", reducedGain.ToString(), "false", "true" });
                        else if (currentAction == PlayerAction.BackWalk)
                            this.ExecuteAction(currentAction, target, null, false, new string[] { reducedGain.ToString(), ".44", "true" });
                    }

                }
                else if (worldModel.isStable(perceptorState) == false)
                {
                    // For side walks and turns, while the world model reports instability, the
                    // action is re-issued with fixed arguments.
                    if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                    {
                        this.ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.45" });
                    }
                    else if (currentAction == PlayerAction.Turn)
                    {
                        this.ExecuteAction(currentAction, target, null, false, new string[] { "8", "0.45","true" });
                    }
                    else if (currentAction == PlayerAction.SmallTurn || currentAction == PlayerAction.SmallTurnBP)
                    {
                        this.ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.44", "true" });
                    }
                    else if (currentAction == PlayerAction.TurnTowardsBall)
                    {
                        TurnTowardsBallActionArgs args = (TurnTowardsBallActionArgs)(this.currentActionParams);
                        this.ExecuteAction(currentAction, ballpos.Value, null, false, new string[] { "10.5", "0", "0" });
                    }
                }
                else
                {
                    // Once stable, side walks and SmallTurn move on to stage 2, while turns
                    // towards the ball go straight to Idle.
                    if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                    {
                        this.ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.45" });
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;
                    }
                    else if (currentAction == PlayerAction.SmallTurn)
                    {
                        this.ExecuteAction(PlayerAction.SmallTurn, new Vector3(0, localizer.Position.Y, 0), null, false, new string[] { "2", "0.44", "true" });
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;
                    }else if (currentAction == PlayerAction.TurnTowardsBall || currentAction == PlayerAction.TurnTowardsBall2)
                    {
                        this.stopCounter = 0;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;

                        currentAction = PlayerAction.Idle;
                        currentSubAction = PlayerAction.Idle;
                        counter = 0;
                    }
                    return true;
                }
                return true;
            }
            else
            {
                // No stage is active, so the caller carries on with its normal behavior.
                return false;
            }
        }

        /// <summary>
        /// Decides whether a requested action replaces the running one, then steps the current
        /// action through the Locomotor for one cycle and returns its status. A get-up is adopted
        /// at once with counter reset. Kicks, passes, Idle, repeats of the current action and any
        /// request made while Idle are adopted without resetting counter. Other changes mid-action,
        /// and any request with switchWalk while an action runs, take the decline path, which hands
        /// the current arguments back through the ref parameter.
        /// </summary>
        public ActionStatus ExecuteAction(Vector3? point, FallDirection? fallOn, bool switchWalk, ref ActionArgs actionParameters)
        {
            switchwalktemp = switchWalk;
            // With the visualiser on, an annotation above the agent shows its role and the result
            // of worldModel.DOccupied.
            if (robovizON)
            {
                int nearopp = 0;
                double mindist = 10000000;
                for (int i = 1; i <= 11; i++)
                {
                    PlayerSeen opp = this.opponents[i];
                    double dist = Utility.getEuclideanDistance(opp.pos, this.ballpos.Value);
                    if (dist < mindist)
                    {
                        mindist = dist;
                        nearopp = i;
                    }

                }
                annotation.Text = Role.ToString() + " " + worldModel.DOccupied();
                annotation.Position = new Vector3(localizer.Position.X, localizer.Position.Y, 2.0 - 1.3);//0.36 for kick
                annotation.IsVisible = true;
            }

            // A get-up that is not already running starts from step 0, with the given point as its
            // target.
            if ((actionParameters.Action == PlayerAction.GetupFromBack || actionParameters.Action == PlayerAction.GetupFromBelly) && actionParameters.Action != this.currentAction)
            {
                // update target and parameters
                this.counter = 0;
                this.currentAction = actionParameters.Action;
                this.currentActionParams = actionParameters;
                this.target = point;

            }
            else if (!(actionParameters.Action == PlayerAction.RightDeltaKick || actionParameters.Action == PlayerAction.LeftDeltaKick
                || actionParameters.Action == PlayerAction.KickLeftLong
                || actionParameters.Action == PlayerAction.FPassLeft || actionParameters.Action == PlayerAction.FPassRight
                || actionParameters.Action == PlayerAction.SKickLeft || actionParameters.Action == PlayerAction.SKickRight) && (actionParameters.Action != PlayerAction.Idle && this.currentAction != PlayerAction.Idle && actionParameters.Action != this.currentAction &&
                (actionParameters.Action != PlayerAction.GetupFromBack && actionParameters.Action != PlayerAction.GetupFromBelly)) || (switchWalk && this.currentAction != PlayerAction.Idle))
            {
                // Actions younger than 30 steps are not interrupted. The exception is
                // TurnTowardsBall, which goes to the defer path at any age.
                if (counter < 30 && (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight))
                {
                    actionParameters = currentActionParams;
                }
                else if (counter < 30 && currentAction != PlayerAction.TurnTowardsBall)
                {
                    actionParameters = currentActionParams;
                }
                else
                {
                    // stabilize first and then change to new action
                    {
                        // The request is remembered in futureAction and counted. A switchWalk
                        // request during a Turn or SmallTurn sub-action is not counted.
                        futureAction = actionParameters.Action;
                        futureActionParams = actionParameters;
                        if (switchWalk && (currentSubAction == PlayerAction.SmallTurn || currentSubAction == PlayerAction.Turn)) {
                        }
                        else {
                            actionChangeCount++;
                        }

                        if (currentAction == PlayerAction.WalkToFast && futureAction == PlayerAction.WalkTo)
                        {
                            actionParameters = currentActionParams;
                        }
                        // The sixth counted request starts a stabilizing slow-down from the
                        // locomotor's current walk gain and restarts the count. In every case on
                        // this path, the running action continues with its own arguments.
                        if (actionChangeCount > 5)
                        {
                            stabilizing = true;
                            stabilityCounter = 0;
                            reducedGain = locomotor.walkgain;
                            actionParameters = currentActionParams;
                            logger.Log("Stabilizing.....");
                            actionChangeCount = 0;
                        }
                        else
                        {
                            actionParameters = currentActionParams;
                        }
                    }
                }
            }
            else
            {


                // update target and parameters
                this.currentAction = actionParameters.Action;
                // Adopt path: the request becomes current, with its point as the target, and the
                // change count is cleared.
                this.currentActionParams = actionParameters;
                this.target = point;
                this.actionChangeCount = 0;
            }
            // Dispatch on the arguments' action, which after a declined change is still the
            // running action. Actions without a case here, such as Idle, leave actionStatus as it
            // was after the previous call.
            switch (actionParameters.Action)
            {
                case PlayerAction.WalkTo:
                    WalkToActionArgs parsedActionArgs = (WalkToActionArgs)actionParameters;
                    logger.Log("Walking to ... " + target.ToString() + " counter = " + counter + " with gain " + parsedActionArgs.Gain);
                    // Walk routines get counter as the step index and dt, plus the parsed gains,
                    // timing and turn options from the arguments.
                    actionStatus = locomotor.walkTo(null, perceptorState, counter, dt, target.Value, parsedActionArgs.TurnGain,
                        parsedActionArgs.TimePeriod, parsedActionArgs.Gain, parsedActionArgs.TurnBeforeWalk, parsedActionArgs.SlowDown, parsedActionArgs.TurnType);
                    break;
                case PlayerAction.WalkToFast:
                    WalkToFastActionArgs parsedActionArgsFast = (WalkToFastActionArgs)actionParameters;
                    logger.Log("Walking to ... " + target.ToString() + " counter = " + counter + " with gain " + parsedActionArgsFast.Gain);
                    actionStatus = locomotor.walkToFast(null, perceptorState, counter, dt, target.Value, parsedActionArgsFast.TurnGain,
                        parsedActionArgsFast.TimePeriod, parsedActionArgsFast.Gain, parsedActionArgsFast.TurnBeforeWalk, parsedActionArgsFast.SlowDown, parsedActionArgsFast.TurnType);
                    break;
                case PlayerAction.Turn:
                    TurnActionArgs turnParsedActionArgs = (TurnActionArgs)actionParameters;
                    logger.Log("Turning to ... " + point.ToString() + " counter = " + counter);
                    actionStatus = locomotor.turn(null, perceptorState, counter, dt, target.Value, turnParsedActionArgs.Gain, turnParsedActionArgs.TimePeriod, turnParsedActionArgs.CheckTurn);
                    break;
                case PlayerAction.SmallTurn:
                    SmallTurnActionArgs smallTurnParsedActionArgs = (SmallTurnActionArgs)actionParameters;
                    logger.Log("Small turn to ... " + point.ToString() + " counter = " + counter);
                    actionStatus = locomotor.turnToSmall(null, perceptorState, counter, dt, target.Value, smallTurnParsedActionArgs.Gain, smallTurnParsedActionArgs.TimePeriod, smallTurnParsedActionArgs.CheckTurn);
                    break;

                case PlayerAction.SmallTurnBP:
                    SmallTurnBPActionArgs smallTurnParsedActionArgsBP = (SmallTurnBPActionArgs)actionParameters;
                    // Here the TimePeriod value is passed both in the position that other walks
                    // use for dt and as the period.
                    actionStatus = locomotor.turnToSmall_Ballpos(null, perceptorState, counter, smallTurnParsedActionArgsBP.TimePeriod, target.Value, smallTurnParsedActionArgsBP.Gain, smallTurnParsedActionArgsBP.TimePeriod, smallTurnParsedActionArgsBP.CheckTurn);//0.44
                    break;
                case PlayerAction.SideWalkLeft:
                    SideWalkLeftActionArgs swlActionArgsBP = (SideWalkLeftActionArgs)actionParameters;
                    actionStatus = locomotor.SideWalkLeft(null, perceptorState, counter, dt, target.Value, swlActionArgsBP.Gain);
                    break;
                case PlayerAction.SideWalkRight:
                    SideWalkRightActionArgs swlActionArgsBP2 = (SideWalkRightActionArgs)actionParameters;
                    actionStatus = locomotor.SideWalkRight(null, perceptorState, counter, dt, target.Value, swlActionArgsBP2.Gain);
                    break;
                case PlayerAction.BackWalk:
                    BackWalkActionArgs backActionStatus = (BackWalkActionArgs)actionParameters;
                    logger.Log("Backwalk to ... " + target.ToString() + " counter = " + counter);
                    actionStatus = locomotor.backwalkTo(null, perceptorState, counter, dt, target.Value, backActionStatus.Gain, backActionStatus.TimePeriod, backActionStatus.SlowDown);// reduced from .48 (after test shifting to .46)
                    break;
                case PlayerAction.TurnTowardsBall:
                    TurnTowardsBallActionArgs TTBActionStatus = (TurnTowardsBallActionArgs)actionParameters;
                    logger.Log("Turn towards Data ... " + target.ToString() + " counter = " + counter);
                    // TurnTowardsBall and TurnTowardsBall2 use a fixed 8 and 0.45 in place of
                    // values from the arguments.
                    actionStatus = locomotor.TurnTowardsBall(null, perceptorState, target.Value, counter, 8, 0.45,TTBActionStatus.TargetX, TTBActionStatus.TargetY, TTBActionStatus.TTBDirection);// reduced from .48 (after test shifting to .46)
                    break;

                case PlayerAction.TurnTowardsBall2:
                    TurnTowardsBall2ActionArgs TTBActionArgsStatus = (TurnTowardsBall2ActionArgs)actionParameters;
                    actionStatus = locomotor.TurnTowardsBall2(null, perceptorState, target.Value, counter, 8, 0.45, TTBActionArgsStatus.TargetX, TTBActionArgsStatus.TargetY, TTBActionArgsStatus.TTBDirection);// reduced from .48 (after test shifting to .46)
                    break;
                case PlayerAction.GetupFromBack:
                    logger.Log("Getting Up from  back ...  counter = " + counter);
                    // Get-ups read fallOn.Value. The fall handlers in ExecuteBasePlayerStrategy
                    // pass the detected direction.
                    actionStatus = locomotor.getupFromBack(counter, fallOn.Value);
                    break;
                case PlayerAction.GetupFromBelly:
                    logger.Log("Getting Up from belly...  counter = " + counter);
                    actionStatus = locomotor.getupFromBelly(counter, fallOn.Value);
                    break;
                case PlayerAction.Stop:
                    logger.Log("Stopping ...  counter = " + counter);
                    // Stop completes in the same call, so the completion block below clears it at
                    // once.
                    actionStatus = ActionStatus.Completed;
                    break;
                case PlayerAction.KickRight:
                    logger.Log("Kicking right...  counter = " + counter);
                    actionStatus = locomotor.KickRight(counter);
                    break;
                case PlayerAction.KickRightForward:
                    logger.Log("Kicking right...  counter = " + counter);
                    actionStatus = locomotor.KickRightForward(counter);
                    break;
                case PlayerAction.KickRightDiagonalLeft:
                    logger.Log("Kicking right...  counter = " + counter);
                    actionStatus = locomotor.KickRightDiagonalLeft(counter);
                    break;
                case PlayerAction.KickRightSideLeft:
                    logger.Log("Kicking right...  counter = " + counter);
                    actionStatus = locomotor.KickRightSideLeft(counter);
                    break;
                case PlayerAction.KickRightBack:
                    logger.Log("Kicking right...  counter = " + counter);
                    actionStatus = locomotor.KickRightBack(counter);
                    break;
                case PlayerAction.KickLeft:
                    logger.Log("Kicking left...  counter = " + counter);
                    actionStatus = locomotor.KickLeft(counter);
                    break;
                case PlayerAction.KickLeftLong:
                    logger.Log("Kicking left...  counter = " + counter);
                    actionStatus = locomotor.KickLeftLong(counter);
                    break;
                case PlayerAction.KickLeftForward:
                    logger.Log("Kicking left...  counter = " + counter);
                    actionStatus = locomotor.KickLeftForward(counter);
                    break;
                case PlayerAction.KickLeftDiagonalRight:
                    logger.Log("Kicking left...  counter = " + counter);
                    actionStatus = locomotor.KickLeftDiagonalRight(counter);
                    break;
                case PlayerAction.KickLeftSideRight:
                    logger.Log("Kicking left...  counter = " + counter);
                    actionStatus = locomotor.KickLeftSideRight(counter);
                    break;
                case PlayerAction.KickLeftBack:
                    logger.Log("Kicking left...  counter = " + counter);
                    actionStatus = locomotor.KickLeftBack(counter);
                    break;
                case PlayerAction.BackKickRight:
                    logger.Log("Back Kicking From Right Foot ... " + target.ToString() + " counter = " + counter);
                    actionStatus = locomotor.BackKickRight(counter);
                    break;
                case PlayerAction.BackKickLeft:
                    logger.Log("Back Kicking From Left Foot ... " + target.ToString() + " counter = " + counter);
                    actionStatus = locomotor.BackKickLeft(counter);
                    break;
                case PlayerAction.SKickLeft:
                    actionStatus = locomotor.SKickLeft(counter);
                    break;
                case PlayerAction.SKickRight:
                    actionStatus = locomotor.SKickRight(counter);
                    break;
                case PlayerAction.RightDeltaKick:
                    actionStatus = locomotor.kickDelta3D(counter);
                    break;
                case PlayerAction.LeftDeltaKick:
                    actionStatus = locomotor.kickLeftDelta3D(counter);
                    break;
                case PlayerAction.FPassLeft:
                    actionStatus = locomotor.FPassLeft(counter);
                    break;
                case PlayerAction.FPassRight:
                    actionStatus = locomotor.FPassRight(counter);
                    break;
                case PlayerAction.CenterSplit:
                    // Goalie moves take the current ball estimate.
                    actionStatus = locomotor.Center_Split(counter, ballpos.Value);
                    break;
                case PlayerAction.DiveLeft:
                    actionStatus = locomotor.Dive_Left(counter, ballpos.Value);
                    break;
                case PlayerAction.DiveRight:
                    actionStatus = locomotor.Dive_Right(counter, ballpos.Value);
                    break;
            }

            // On completion the action, sub-action, deferred request and counter all reset, so the
            // next request starts from Idle at step 0.
            if (actionStatus == ActionStatus.Completed)
            {
                // re-initialize counter
                this.counter = 0;
                this.futureAction = PlayerAction.Idle;
                this.futureActionParams = null;

                this.currentAction = PlayerAction.Idle;
                this.currentSubAction = PlayerAction.Idle;
                logger.Log("Action Completed ! ");
            }

            // Returns the field, so a call that dispatched nothing reports the status of the
            // previous call.
            return this.actionStatus;
        }
        /// <summary>
        /// Builds the typed argument object for action from the string parameters and hands it to
        /// the ref overload. Walks, turns, side walks, back walk and turns towards the ball parse
        /// the strings, and the other actions take none.
        /// </summary>
        public ActionStatus ExecuteAction(PlayerAction action, Vector3? point = null, FallDirection? fallOn = null, bool switchWalk = false, params string[] actionParameters)
        {
            ActionArgs actionParams = null;
            switch (action)
            {
                case PlayerAction.BackKickLeft:
                    actionParams = new BackKickLeftActionArgs();
                    break;
                case PlayerAction.BackKickRight:
                    actionParams = new BackKickRightActionArgs();
                    break;
                case PlayerAction.BackWalk:
                    actionParams = new BackWalkActionArgs(actionParameters);
                    break;
                case PlayerAction.CenterSplit:
                    actionParams = new CenterSplitActionArgs();
                    break;
                case PlayerAction.DiveLeft:
                    actionParams = new DiveLeftActionArgs();
                    break;
                case PlayerAction.DiveRight:
                    actionParams = new DiveRightActionArgs();
                    break;
                case PlayerAction.FPassLeft:
                    actionParams = new FPassLeftActionArgs();
                    break;
                case PlayerAction.FPassRight:
                    actionParams = new FPassRightActionArgs();
                    break;
                case PlayerAction.GetupFromBack:
                    actionParams = new GetupFromBackActionArgs();
                    break;
                case PlayerAction.GetupFromBelly:
                    actionParams = new GetupFromBellyActionArgs();
                    break;
                case PlayerAction.Idle:
                    actionParams = new IdleActionArgs();
                    break;
                case PlayerAction.KickLeft:
                    actionParams = new KickLeftActionArgs();
                    break;
                case PlayerAction.KickLeftLong:
                    actionParams = new KickLeftLongActionArgs();
                    break;
                case PlayerAction.KickLeftForward:
                    actionParams = new KickLeftForwardActionArgs();
                    break;
                case PlayerAction.KickLeftDiagonalRight:
                    actionParams = new KickLeftDiagonalRightActionArgs();
                    break;
                case PlayerAction.KickLeftSideRight:
                    actionParams = new KickLeftSideRightActionArgs();
                    break;
                case PlayerAction.KickLeftBack:
                    actionParams = new KickLeftBackActionArgs();
                    break;
                case PlayerAction.KickRight:
                    actionParams = new KickRightActionArgs();
                    break;
                case PlayerAction.KickRightForward:
                    actionParams = new KickRightForwardActionArgs();
                    break;
                case PlayerAction.KickRightDiagonalLeft:
                    actionParams = new KickRightDiagonalLeftActionArgs();
                    break;
                case PlayerAction.KickRightSideLeft:
                    actionParams = new KickRightSideLeftActionArgs();
                    break;
                case PlayerAction.KickRightBack:
                    actionParams = new KickRightBackActionArgs();
                    break;
                case PlayerAction.LeftDeltaKick:
                    actionParams = new LeftDeltaKickActionArgs();
                    break;
                case PlayerAction.RightDeltaKick:
                    actionParams = new RightDeltaKickActionArgs();
                    break;
                case PlayerAction.SideWalkLeft:
                    actionParams = new SideWalkLeftActionArgs(actionParameters);
                    break;
                case PlayerAction.SideWalkRight:
                    actionParams = new SideWalkRightActionArgs(actionParameters);
                    break;
                case PlayerAction.SKickLeft:
                    actionParams = new SKickLeftActionArgs();
                    break;
                case PlayerAction.SKickRight:
                    actionParams = new SKickRightActionArgs();
                    break;
                case PlayerAction.SmallTurn:
                    actionParams = new SmallTurnActionArgs(actionParameters);
                    break;
                case PlayerAction.SmallTurnBP:
                    actionParams = new SmallTurnBPActionArgs(actionParameters);
                    break;
                case PlayerAction.Stop:
                    actionParams = new StopActionArgs();
                    break;
                case PlayerAction.Turn:
                    actionParams = new TurnActionArgs(actionParameters);
                    break;
                case PlayerAction.TurnTowardsBall:
                    actionParams = new TurnTowardsBallActionArgs(actionParameters);
                    break;
                case PlayerAction.TurnTowardsBall2:
                    actionParams = new TurnTowardsBall2ActionArgs(actionParameters);
                    break;
                case PlayerAction.WalkTo:
                    actionParams = new WalkToActionArgs(actionParameters);
                    break;
                case PlayerAction.WalkToFast:
                    actionParams = new WalkToFastActionArgs(actionParameters);
                    break;
                default:
                    break;
            }

            return this.ExecuteAction(point, fallOn, switchWalk, ref actionParams);
        }
        /// <summary>
        /// Returns the ball position from this cycle's teammate message when it reports the ball as
        /// seen, with z set to 0. Otherwise it returns the current ballpos.
        /// </summary>
        public Vector3? GetBallPosition()
        {
            Vector3? pos = null;
            pos = ballpos;
            if (heardMessage != null && heardMessage.ballBroadcasted)
            {
                pos = new Vector3(heardMessage.ballX, heardMessage.ballY, 0);
            }

            return pos;
        }

        /// <summary>
        /// Running maximum over neighbouring pairs at indexes 2 to 11, with the first pair being
        /// index 2 and the last index. oppv needs at least 12 entries. maxv is a field that starts
        /// at 0 and keeps its value between calls, so values 0.3, 0.5 and 0.2 return 0.5 unless an
        /// earlier call saw more.
        /// </summary>
        public double Compute_Max_Velocity(double[] oppv)
        {

            {
                int counter = 2;
                int oldcounter = oppv.Length - 1;

                for (; counter < 12; counter++)
                {
                    if (Math.Max(oppv[counter], oppv[oldcounter]) > maxv)
                    {
                        maxv = Math.Max(oppv[counter], oppv[oldcounter]);

                    }
                    oldcounter = counter;
                }

                return maxv;

            }



        }
        /// <summary>
        /// Same pairing for the minimum. minv starts at 0 and keeps its value between calls, so the
        /// result is never above 0 and also reflects every earlier call.
        /// </summary>
        public double Compute_Min_Velocity(double[] oppv)
        {
            {
                int counter = 2;
                int oldcounter = oppv.Length - 1;

                for (; counter < 12; counter++)
                {
                    if (Math.Min(oppv[counter], oppv[oldcounter]) < minv)
                    {
                        minv = Math.Min(oppv[counter], oppv[oldcounter]);
                    }
                    oldcounter = counter;
                }

                return minv;

            }



        }
        /// <summary>
        /// Adds entries 2 to 11 onto avgv and divides by 10. avgv starts at 0 and keeps its sum
        /// between calls, so a first call with ten values of 0.3 returns 3.0 / 10 = 0.3.
        /// </summary>
        public double Compute_Avg_Velocity(double[] oppv)
        {
            for (int counter = 2; counter < 12; counter++)
            {

                avgv = avgv + oppv[counter];

            }

            return avgv / 10;

        }

        //Part of the global state and local state research...
        #region Helper method for identifying opponents
        public void RetrievePlayerPositions()
        {
            // Turns this cycle's opponent sightings into world positions, expires opponents unseen
            // for 2 s, and re-sorts the copy list by ball distance. It then merges this agent's
            // own state and the heard teammate message into teammates, expiring teammates silent
            // for 5 s. An exception is printed, and the rest of that cycle's update is skipped.
            try
            {
                if (opponentsPolar != null)
                {
                    for (int index = 0; index < opponentsPolar.Count; index++)
                    {
                        int id;
                        id = opponentsPolar[index].PlayerId;
                        // get the distance to the player from the body structure
                        double playerDistance;
                        // Only the first listed body part of each seen opponent is used for
                        // distance and bearing.
                        playerDistance = opponentsPolar[index].PartPositions.ElementAt(0).PolarPosition.Distance;

                        // get the horizontal angle to the player (across the plane of the field, i.e., left to right).
                        double playerPhiAngle;
                        playerPhiAngle = opponentsPolar[index].PartPositions.ElementAt(0).PolarPosition.Theta.Radians;

                        // using the distance to the player, convert to x,y coordinates
                        double playerXPos = localizer.Position.X + playerDistance * Math.Cos(localizer.Orientation2 + playerPhiAngle + Body.HJ1.Angle.Radians);
                        double playerYPos = localizer.Position.Y + playerDistance * Math.Sin(localizer.Orientation2 + playerPhiAngle + Body.HJ1.Angle.Radians);
                        // World position is the localized position plus the distance along
                        // Orientation2 + bearing + HJ1. For example, at (0, 0) facing 0, with
                        // bearing 0.5 rad, HJ1 0 and distance 2, the result is (1.755, 0.959).
                        double distFromBall = Utility.getEuclideanDistance(this.ballpos.Value, new Vector3(playerXPos, playerYPos, 0));
                        // Ids of 20 and above have no slot and are skipped.
                        if (id < 20)
                        {
                            opponents[id].playerNo = id;
                            opponents[id].pos = new Vector3(playerXPos, playerYPos, 0);
                            opponents[id].lastSeen = perceptorState.SimulationTime.TotalSeconds;
                            opponents[id].distFromBall = distFromBall;
                        }


                    }
                }

                // Slots 1 to 19 last seen more than 2 s of simulation time ago are marked with
                // lastSeen -1.
                for (var i = 1; i <= 19; i++)
                {
                    if (perceptorState.SimulationTime.TotalSeconds - opponents[i].lastSeen > 2)
                    {
                        opponents[i].lastSeen = -1;
                    }
                }
                // PlayerSeen is a reference type, since its fields are assigned through list
                // indexers, so the copy list holds the same objects. Setting distFromBall to 100
                // here changes the opponents entry too, while Sort only reorders opponentsCopy.
                for (int i = 0; i < opponents.Count; i++)
                {
                    opponentsCopy[i] = opponents[i];
                    if (opponents[i].lastSeen == -1)
                    {
                        opponentsCopy[i].distFromBall = 100;
                    }
                }
                opponentsCopy.Sort(PlayerSeen.CompareIndividualsByBallDistance);

                // This agent's own entry is refreshed from the localizer, myState and
                // currentAction on every call.
                teammates[playerNo].pos = localizer.Position;
                teammates[playerNo].orientation = localizer.Orientation2;
                teammates[playerNo].state = myState;
                teammates[playerNo].action = currentAction;
                teammates[playerNo].lastSeen = perceptorState.SimulationTime.TotalSeconds;
                // The sender's entry takes its broadcast position, orientation, state and action,
                // and its vote goes into attackerList.
                if (heardMessage != null)
                {
                    int id = heardMessage.playerNo;
                    teammates[id].playerNo = id;
                    teammates[id].pos = new Vector3(heardMessage.playerX, heardMessage.playerY, 0);
                    teammates[id].orientation = heardMessage.playerOrient;
                    teammates[id].state = heardMessage.playerState;
                    teammates[id].action = heardMessage.playerAction;
                    teammates[id].lastSeen = perceptorState.SimulationTime.TotalSeconds;
                    attackerList[id] = heardMessage.mainAttacker;

                    for (int i = 1; i <= WorldModel.noofPlayers; i++)
                    {
                        // Roles for players 1 to noofPlayers are copied into row id - 1.
                        // heardMessage.roles is read from index 1.
                        broadcastedRoles[id - 1][i - 1] = (int)heardMessage.roles[i];
                    }
                }
                // Teammates silent for more than 5 s get lastSeen -1.
                for (var i = 1; i <= WorldModel.noofPlayers; i++)
                {
                    if (perceptorState.SimulationTime.TotalSeconds - teammates[i].lastSeen > 5)
                    {
                        teammates[i].lastSeen = -1;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is printed, not rethrown, so the cycle continues with partly
                // updated tables.
                Console.WriteLine("Exception in RetrievePlayerPosition :" + e.Message + e.ToString());
            }


        }
        #endregion
        /// <summary>
        /// Beams the agent to (x, y) facing O degrees and seeds the localizer with the same pose.
        /// It then resets the teammate table to the fixed start layout with lastSeen 1.
        /// </summary>
        private void InitializePlayer(int playerNo, double x, double y, double O)
        {
            this.Context.Beam(x, y, Angle.FromDegrees(O));
            localizer.x_new = x;
            localizer.y_new = y;
            // theta_new receives O as given, in degrees.
            localizer.theta_new = O;
            // For players 1 to 9, this entry is overwritten by the fixed table below. Players 10
            // and 11 keep the beam coordinates.
            this.teammates[playerNo].pos = new Vector3(x, y, 0);
            this.teammates[playerNo].orientation = O;

            this.teammates[playerNo].state = (int)PlayerState.Defender;
            this.teammates[playerNo].lastSeen = 1;
            //initial position of different players
            teammates[1].pos = new Vector3(-10, 0, 0);
            teammates[1].state = (int)PlayerState.Defender;
            teammates[1].lastSeen = 1;
            teammates[1].orientation = 0;
            teammates[2].pos = new Vector3(-8.8, -0.7, 0);
            teammates[2].state = (int)PlayerState.Defender;
            teammates[2].lastSeen = 1;
            teammates[2].orientation = 0;
            teammates[3].pos = new Vector3(-9.2, 0.7, 0);
            teammates[3].state = (int)PlayerState.Defender;
            teammates[3].lastSeen = 1;
            teammates[3].orientation = 0;
            teammates[4].pos = new Vector3(-7, 0, 0);
            teammates[4].state = (int)PlayerState.Defender;
            teammates[4].lastSeen = 1;
            teammates[4].orientation = 0;
            teammates[5].pos = new Vector3(-3, 1, 0);
            teammates[5].state = (int)PlayerState.Defender;
            teammates[5].lastSeen = 1;
            teammates[5].orientation = 0;
            teammates[5].role = 4;
            teammates[6].pos = new Vector3(-3, -1, 0);
            teammates[6].state = (int)PlayerState.Defender;
            teammates[6].lastSeen = 1;
            teammates[6].orientation = 0;
            teammates[6].role = 5;
            teammates[7].pos = new Vector3(-1.5, 2, 0);
            teammates[7].state = (int)PlayerState.Defender;
            teammates[7].lastSeen = 1;
            teammates[7].orientation = 0;
            teammates[7].role = 2;
            teammates[8].pos = new Vector3(-1.5, -2, 0);
            teammates[8].state = (int)PlayerState.Defender;
            teammates[8].lastSeen = 1;
            teammates[8].orientation = 0;
            teammates[8].role = 3;
            // Player 9's entry has a z of 5.7 and role 1. Roles are set only for entries 5 to 9.
            teammates[9].pos = new Vector3(-0.2, -0.03, 5.7);
            teammates[9].state = (int)PlayerState.Defender;
            teammates[9].lastSeen = 1;
            teammates[9].orientation = 0;
            teammates[9].role = 1;
        }

        /// <summary>
        /// True when the bearing from the agent to 'to' is within 10 degrees of its heading. The
        /// difference is wrapped only from below. For example, bearing -3.0 and heading 3.0 give
        /// -6.0, plus 2pi = 0.283 rad = 16.2 degrees, which is not yet done. During SmallTurn,
        /// SumGZ must also be within 10 of RadiansToMoveGlobalCondition.
        /// </summary>
        public bool RadiansToMoveCompleted(Vector3 to)
        {
            double dotOrientation = Utility.getAngle2(localizer.Position, to);
            double myOrientation = localizer.Orientation2;
            double oa = dotOrientation - myOrientation;
            if (oa < -Math.PI)
                oa = 2 * Math.PI + oa;
            if (currentAction != PlayerAction.SmallTurn)
            {
                if (Math.Abs(oa * 180 / Math.PI) < 10)
                    return true;
                else
                    return false;
            }
            else
            {
                if (Math.Abs(SumGZ - RadiansToMoveGlobalCondition) < 10 && Math.Abs(oa * 180 / Math.PI) < 10)
                    return true;
                else
                    return false;
            }

        }

        /// <summary>
        /// True once the magnitude of SumGZ is less than 10 below RadiansToMoveGlobalCondition, or
        /// past it. For example, with target 90, |SumGZ| 85 gives 5 and returns true, while |SumGZ|
        /// 70 gives 20 and returns false.
        /// </summary>
        public bool GyroCheckingTurnCompletion()
        {
            if (RadiansToMoveGlobalCondition - Math.Abs(SumGZ) < 10)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #region Support Method///////
        //implementation of externalFootSupportInformation handling
        public string UpdateSupportingFootInformation(PerceptorState STATE)
        {

            // Codes foot contact from the number of force readings. Two give "B", one labelled
            // "lf" gives "L", and one labelled "rf" gives "R". None, or any other label, gives
            // "N".
            int SupportingFeetCount = 0;
            //Step 1: I check how many feet are in contact with environment;
            SupportingFeetCount = STATE.ForceStates.Count();

            //Step 2: detecting which foot is touching
            if (SupportingFeetCount == 2)
            {
                return "B";
            }
            else if (SupportingFeetCount == 1 && STATE.ForceStates.ElementAt(0).Label == "lf")
            {
                return "L";
            }
            else if (SupportingFeetCount == 1 && STATE.ForceStates.ElementAt(0).Label == "rf")
            {
                return "R";
            }
            else
            {
                return "N";
            }
        }
        /// <summary>
        /// Takes three LLJ4 samples in radians, oldest first. For WalkTo it needs the middle sample
        /// below -0.8, the newest at or above -0.91, and a strictly falling sequence, so [-0.75,
        /// -0.85, -0.90] passes and [-0.75, -0.85, -0.95] fails on the newest. For BackWalk it
        /// needs a falling sequence with the middle at or below -0.7 and the newest at or above
        /// -0.82. Other actions return false.
        /// </summary>
        public bool AreBothStepsOnGround3x3_preserved(double[] checkingLLJ4)
        {

            //Here (1) the swing leg must have a State that shows a higher feet raising
            // (2) the supporting foot must have a state that shows it is firmly on a single support phase
            if (currentAction == PlayerAction.WalkTo)
            {

                {
                    if ((checkingLLJ4[1] < -0.8 && checkingLLJ4[2] >= -0.91/*range of 10 degree */))//Here (1)(2) were tested to be true
                    {
                        if ((checkingLLJ4[0] > checkingLLJ4[1]) && (checkingLLJ4[1] > checkingLLJ4[2]))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return false;

            }
            else if (currentAction == PlayerAction.BackWalk)
            {
                if ((checkingLLJ4[0] > checkingLLJ4[1]) && (checkingLLJ4[1] > checkingLLJ4[2]))
                {
                    if ((checkingLLJ4[1] <= -0.7 && checkingLLJ4[2] >= -0.82/*range of 10 degree */))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Detects a strictly falling sequence crossing a threshold: the oldest sample above it and
        /// the newest at or below it. The threshold is -0.9 for WalkTo and -0.8 for BackWalk. For
        /// WalkTo, [-0.85, -0.88, -0.92] passes, while [-0.91, -0.93, -0.95] does not, because it
        /// started below the threshold.
        /// </summary>
        public bool AreBothStepsOnGround3x3_preservedBeforeSupportInfo(double[] checkingLLJ4)
        {
            if (currentAction == PlayerAction.WalkTo)
            {

                if ((checkingLLJ4[0] > checkingLLJ4[1]) && (checkingLLJ4[1] > checkingLLJ4[2]))
                {
                    if (checkingLLJ4[0] > -0.9 && checkingLLJ4[2] <= -0.9)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }


            }
            else if (currentAction == PlayerAction.BackWalk)
            {
                if ((checkingLLJ4[0] > checkingLLJ4[1]) && (checkingLLJ4[1] > checkingLLJ4[2]))
                {

                    if (checkingLLJ4[0] > -0.8 && checkingLLJ4[2] <= -0.8)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Same crossing test as the BeforeSupportInfo variant, but a sequence that is not strictly
        /// falling can still pass when the oldest and newest supporting-foot codes are both "B". A
        /// falling sequence that misses the crossing returns false without that fallback. Other
        /// actions return false.
        /// </summary>
        public bool AreBothStepsOnGround3x3(double[] checkingLLJ4, string[] checkingFootSupport)
        {

            //Here (1) the swing leg must have a State that shows a higher feet raising
            // (2) the supporting foot must have a state that shows it is firmly on a single support phase
            if (currentAction == PlayerAction.WalkTo)
            {
                if ((checkingLLJ4[0] > checkingLLJ4[1]) && (checkingLLJ4[1] > checkingLLJ4[2]))
                {
                    if (checkingLLJ4[0] > -0.9 && checkingLLJ4[2] <= -0.9)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if ((checkingFootSupport[0] == "B") && (checkingFootSupport[4] == "B"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            else if (currentAction == PlayerAction.BackWalk)
            {
                if ((checkingLLJ4[0] > checkingLLJ4[1]) && (checkingLLJ4[1] > checkingLLJ4[2]))
                {

                    if (checkingLLJ4[0] > -0.8 && checkingLLJ4[2] <= -0.8)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    if ((checkingFootSupport[0] == "B") && (checkingFootSupport[4] == "B"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        public string UpdateFootSupportPhaseInformation(PerceptorState STATE)
        {

            // Two force readings mean double support. One or none both count as single support.
            int SupportingFeetCount = 0;
            //Step 1: I check how many feet are in contact with environment;
            SupportingFeetCount = STATE.ForceStates.Count();
            if (SupportingFeetCount == 2)
            {
                return "DoubleSupportPhase";
            }
            else
            {
                return "SingleSupportPhase";
            }
        }


        /// <summary>
        /// True when the angle Utility.getAngle2 gives from the agent to the ball is at most 1.31
        /// rad (about 75 degrees) in magnitude. The agent's own heading is not used.
        /// </summary>
        public bool BehindTheBall()
        {
            double orientAngle = Utility.getAngle2(localizer.Position, ballpos.Value);

            if (Math.Abs(orientAngle) <= 1.31)
                return true;
            else
                return false;
        }
        #endregion



        //Logging Action while walking to ball
        protected void GenerateLog(PerceptorState state)
        {
            // The first call only creates the file and writes the header. Each later call reads
            // formation and ballpos and appends one row of game time, globalCounter, current
            // action and the stabilizing flag.
            if (!File.Exists(fileName))
            {
                using (StreamWriter sw = File.CreateText(fileName))
                {
                    sw.WriteLine("SimulationTime, globalcounter, currentaction,currentbehavior, ballX,ballY,playerX,playerY,orient,mymainattacker,electedAttacker");
                }
            }
            else
            {
                double dist = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
                string strformation = string.Empty;
                for (int i = 2; i <= 11; i++)
                {
                    strformation = strformation + "," + formation.roles[i];
                }

                string pos = string.Empty;
                for (int i = 1; i <= 9; i++)
                {
                    pos = pos + "," + formation.formationPoint[i].X + "," + formation.formationPoint[i].Y;
                }
                using (StreamWriter sw = File.AppendText(fileName))
                {
                    
                    sw.WriteLine(perceptorState.GameTime.TotalSeconds.ToString() + "," + this.globalCounter + "," + (this.currentAction).ToString() + "," + stabilizing.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the first heard message from another agent that Message.IsKKMessage accepts for
        /// msgType, parsed and stamped with the simulation time. Later matches in the same cycle
        /// are ignored, and no match or an exception gives null.
        /// </summary>
        public Message ListenMessage(MessageType msgType)
        {
            try {
                Message msg = new Message(msgType);
                if (perceptorState.HeardMessages != null)
                {
                    for (int i = 0; i < perceptorState.HeardMessages.Count(); i++)
                    {
                        if (perceptorState.HeardMessages.ElementAt(i).IsFromSelf == false)
                        {
                            HeardMessage hdm = perceptorState.HeardMessages.ElementAt(i);
                            string hdmt = hdm.Text;
                            if (Message.IsKKMessage(hdmt, msgType))
                            {
                                msg.ParseMessage(hdmt);
                                msg.messageTime = perceptorState.SimulationTime.TotalSeconds;
                                return msg;
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception e) {
                Console.WriteLine(" Exception in ListenMessage " + e.ToString());
                return null;
            }
        }
        #endregion
        #region Modifications for Contribution

        /// <summary>
        /// returns predicted angle by ANN
        /// </summary>
        /// <param name="theta">direction to kick</param>
        /// <param name="dist">distance from ball</param>
        /// <param name="HJ1Degree">current angle of HJ1</param>
        /// <returns></returns>
        public double getAnglePredictedbyANN(double theta, double dist, double HJ1Degree)
        {

            //# of inputs
            int inputLayerSize = 3;

            //# of neurons in the hidden layer
            int hiddenLayerSize = 20;

            //# of outputs
            int outputLayerSize = 1;

            //total weights in the neural network. Includes bias on hidden-layer neurons
            int totalWeights = (inputLayerSize * hiddenLayerSize) + (hiddenLayerSize);

            // Fixed feed-forward network with 3 inputs, 20 sigmoid hidden units and one sigmoid
            // output. The weights are parsed from the string below on every call.
            double[] hiddenNeurons = new double[hiddenLayerSize];
            double[] sigOutput = new double[hiddenLayerSize];

            //define output layer
            double[] output = new double[outputLayerSize];
            double[] sigZ = new double[outputLayerSize];

            //neural network weights
            string wts = "0.653998792794997,-0.840028107713931,-3.77772811977157,0.795790163399189,1.00278172522042,-0.71950729498573,2.01266637277281,0.173873729958817,-3.61247622397784,0.798638043909856,2.82205620854292,4.60373882390356,3.06062723405954,3.34128981697203,2.063816494407,-1.11187658632148,-1.03844601425373,-3.25954546023348,-3.20103381476044,-2.46856745575884,-1.76382361895056,1.36021391095217,2.25822671480406,0.638078636930235,-0.508334922701021,1.4650321252775,-0.902823093657653,3.47613294483592,0.91542110174378,2.47264469152642,-2.26022678913815,-3.36672571375775,2.25196423584769,-3.22210121743979,-0.675233017847622,-3.8462293440982,-1.79051031258387,-1.41391564923198,-1.64679896251738,-1.76962274194672,-0.387384073634387,1.48121875057825,0.740175803434029,-0.592354210804283,-1.3994038521633,-3.57832131837551,0.924734872607197,1.47835492738243,-0.529598267406786,-1.72284712177226,-1.62731302309396,3.80623921642398,-1.91826481342801,0.753837876938378,2.13050573000014,2.66347151321778,-0.113701489357702,1.55982824864685,-4.64765230068689,-2.10391855964882,-0.764592229584971,1.86924200727683,2.7820318588557,-1.39715866833955,-2.31283369221845,-0.469280048079497,2.18263589966561,-0.623541322163656,-1.01569193377061,2.09711212919155,0.988130712781208,-4.02266482425024,2.44504820325916,-1.28013639752981,1.1892113360556,-3.26513826767892,-1.92133732497737,-3.297707336772,0.793721125838877,1.90145048839427";
            //extract weights


            string[] lines = wts.Split(',');
            // Weights are parsed into allWts in string order. Indexes 0–59 feed the hidden layer
            // and indexes 60–79 feed the output.
            double[] allWts = new double[lines.GetLength(0)];
            for (int i = 0; i < lines.GetLength(0); i++)
            {
                allWts[i] = Convert.ToDouble(lines[i]);
            }

            //extracting weights for hidden layer
            //W matrix is saved as 1-D array for easy processing and it is in row major order...(a11, a12, a13, .., a21,a22, a23..)

            double[] x = new double[3];
            // Inputs are scaled toward [0, 1]: dist / 0.7, theta mapped from [-95, 95] and
            // HJ1Degree mapped from [-110, 110]. For example, theta 0 and HJ1Degree 0 both give
            // 0.5, and dist 0.35 gives 0.5.
            x[0] = dist / .7;
            x[1] = (theta - (-95.0)) / 190.0;
            x[2] = (HJ1Degree - (-110.0)) / 220.0;


            //now present the input to the network andd do feedforward

            for (int counter = 0; counter < hiddenLayerSize; counter++)
            {
                hiddenNeurons[counter] = 0;
                for (int j = 0; j < inputLayerSize; j++)
                {
                    // The weight for input j into hidden unit k sits at index j*20 + k.
                    hiddenNeurons[counter] += x[j] * allWts[(j * hiddenLayerSize) + counter];
                }
                sigOutput[counter] = (1 / (1 + Math.Exp(-hiddenNeurons[counter])));
            }

            for (int counter = 0; counter < hiddenLayerSize; counter++)
            {

                // The output is the sum of the hidden activations times the weights at 60 + k.
                // output[0] starts at 0 because new arrays are zeroed.
                output[0] += sigOutput[counter] * allWts[(hiddenLayerSize * inputLayerSize) + counter];

            }

            // The output sigmoid gives a value strictly between 0 and 1.
            sigZ[0] = (1 / (1 + Math.Exp(-output[0])));

            double anglee = sigZ[0];

            //scale output to the range -75 to 75

            double dir = anglee * 150;
            // Scaled to degrees in (-75, 75). For example, a sigmoid value of 0.5 gives 0, and 0.6
            // gives 90 - 75 = 15.
            dir = dir - 75;

            return dir;


        }

        #endregion

        
    }
}
