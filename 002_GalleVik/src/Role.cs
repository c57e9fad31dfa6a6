/*
 * Base for player roles: it keeps the player, locomotor, localizer and world model given at
 * construction. Its read-only properties forward each read to that player, so a role sees the
 * player's current ball, number, action and seen teammates and opponents.
 */
using System.Collections.Generic;
using TinMan;

namespace GalleVik
{
    class Role
    {
        protected ExtendedPlayer player;
        protected Locomotor locomotor;
        protected Localizer localizer;
        protected WorldModel worldModel;
        /// <summary>
        /// Keeps the given references as they are; with a null player, every property below throws
        /// on read.
        /// </summary>
        public Role(int unum, ExtendedPlayer P, Locomotor lcm, Localizer lcz, WorldModel world)
        {
            player = P;
            locomotor = lcm;
            localizer = lcz;
            worldModel = world;
        }
        /// <summary>
        /// Nullable, so check HasValue before reading Value.
        /// </summary>
        public Vector3? ballpos
        {
            get
            {
                return player.ballpos;
            }
        }
        public Polar? ballPolar
        {
            get
            {
                return player.ballPolar;
            }
        }
        public int playerNo
        {
            get
            {
                return player.playerNo;
            }
        }
        public PlayerAction currentAction
        {
            get
            {
                return player.currentAction;
            }
        }
        public List<PlayerSeen> teammates
        {
            get
            {
                return player.teammates;
            }
        }
        public List<PlayerSeen> opponents
        {
            get
            {
                return player.opponents;
            }
        }
    }
}
