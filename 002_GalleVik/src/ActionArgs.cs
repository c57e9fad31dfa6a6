/**
 * @file    ActionArgs.cs
 * 
 * The AI behaviors may have optional arguments associated with
 * the respective actions. This is an abstraction of a container
 * for these behavior arguments.
 * 
 * @see BehaviorArgs
 */

using System;

using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Provides a mechanism for passing arguments into player actions.
    /// </summary>
    abstract class ActionArgs
    {
        /// <summary>
        /// Subclasses assign this; it holds the enum default until one does, so Action and ToString
        /// report that default rather than failing.
        /// </summary>
        protected PlayerAction action;
        public PlayerAction Action
        {
            get { return action; }
        }
        
        /// <summary>
        /// Protected so only subclasses can build one, each choosing which action it carries.
        /// </summary>
        protected ActionArgs() { }
        
        public override string ToString()
        {
            return action.ToString();
        }
    }
}
