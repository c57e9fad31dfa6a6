using System;
using System.Collections.Generic;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// This class enables quick use of the TinMan code to create a
    /// agent that can be used to create a complete team of 11 agents
    /// playing soccer on a soccer field
    /// This is the main entry point for your program
    /// </summary>
    public class Team
    {
        #region Methods

        /// <summary>
        /// Main entry function for the application that gets called
        /// after its initiated by the kernel
        /// </summary>
        /// <param name="args">List of Arguments</param>
        private static void Main(string[] args)
        {
            // Any exception, including a non-numeric squad number, is caught below and only its
            // message is printed before the program ends.
            try
            {
                string host = "127.0.0.1";
                int unum = 9;

                // Based on the input, run the appropriate role for
                // your players    
                if (args.Length > 0)
                {
                    // The first argument is the squad number; Convert.ToInt32 throws
                    // FormatException on non-numeric text.
                    unum = Convert.ToInt32(args[0]);
                }

                if (args.Length > 1)
                {
                    // The optional second argument is the match server host name or address.
                    host = args[1];
                }

                // Create a new agent host
                AgentHost agentHost = new AgentHost();
                agentHost.HostName = host;
                agentHost.DesiredUniformNumber = unum;
                agentHost.TeamName = "GalleVik";

                // Adding the appropriate agent based on the role in the uniform number
                if (unum == 1)
                {
                    // Squad number 1 is always the goalie.
                    agentHost.Run(new Goalie(unum));
                }
                else if (unum > 1 && unum <= 11)
                {
                    // Numbers 2 to 11 play as field players; anything else throws and is reported
                    // by the catch below.
                    agentHost.Run(new ExtendedPlayer(unum));
                }
                else
                {
                    // This should not happen
                    throw new NotImplementedException("Unknown Player Role"); ;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: {0}", e.Message);
            }
        }

        #endregion
    }

    
}
