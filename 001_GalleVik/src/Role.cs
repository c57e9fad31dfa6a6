/*
 * Base for player roles. It keeps the player, locomotor, localizer and world model given at
 * construction. Its properties read the ball position, ball polar, player number, current action,
 * teammates and opponents from that player on every access, so they always reflect the player's
 * latest state.
 */
using System.Collections.Generic;

namespace GalleVik
{
    internal class Role
    {
        protected ExtendedPlayer player;
        protected Locomotor locomotor;
        protected WorldModel worldModel;
        protected Localizer localizer;

        /// <summary>
        /// Only the four references are stored. A null P is accepted here but makes every property
        /// below throw NullReferenceException when read.
        /// </summary>
        public Role(int unum, ExtendedPlayer P, Locomotor lcm, Localizer lcz, WorldModel world)
        {
            player = P;
            locomotor = lcm;
            localizer = lcz;
            worldModel = world;
        }

        public TinMan.Vector3? ballpos { get { return player.ballpos; } }
        public TinMan.Polar? ballPolar { get { return player.ballPolar; } }
        public int playerNo { get { return player.playerNo; } }
        public PlayerAction currentAction { get { return player.currentAction; } }
        public List<PlayerSeen> teammates { get { return player.teammates; } }
        public List<PlayerSeen> opponents { get { return player.opponents; } }
    }
}
