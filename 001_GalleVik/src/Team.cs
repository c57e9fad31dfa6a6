/*
 * Console entry point that starts a single agent. It reads the uniform number, host, team name and
 * debug flag from the command line and configures an AgentHost on the fixed port 3100. It then
 * runs a Goalie for number 1 or an ExtendedPlayer of type NaoType0 for numbers 2 to 11. Any
 * exception raised while parsing, configuring or running is caught and printed, and Main returns.
 */
namespace GalleVik
{
   using System;
   using TinMan;
   using System.Timers;

   public class Team
   {
      public Team()
      {
      }

      private static void Main(string[] args)
      {
         try
         {
            // Default Host settings
            int hostPort = 3100;
            String hostIP = "localhost";

            int unum = 8;         // ordinal number of this player 
            Boolean drawDebugInfo = false;

            // Arguments are positional: args[0] is the uniform number, args[1] the host, args[2]
            // the team name and args[3] the debug flag. A missing argument keeps its default, so
            // running with no arguments gives player 8 on localhost in team KK.
            if (args.Length > 0)  // if value for unum is supplied
            {
                unum = Convert.ToInt32(args[0]);
            }
            if (args.Length > 1)  // if value of the host is supplied
            {
                hostIP = Convert.ToString(args[1]);
            }
       

            // Convert.ToBoolean accepts only "true" or "false" in any letter case. Other text
            // throws FormatException, which the catch below reports.
            if (args.Length > 3) drawDebugInfo = Convert.ToBoolean(args[3]);

               AgentHost agent = new AgentHost();

               // Set values provided through the command line
               agent.HostName = hostIP;
               agent.DesiredUniformNumber = unum;
               agent.TeamName = "KK";
               if (args.Length > 2)  // if value for the team name is supplied
               {
                   agent.TeamName = Convert.ToString(args[2]);

               }
               agent.PortNumber = hostPort;

                   // Numbers 2 to 11 all build the same ExtendedPlayer. A number outside 1 to 11
                   // throws before Run is called, so the agent is never started.
                   if (unum == 1) {
                    agent.Run(new Goalie(unum, drawDebugInfo));
                   }
                   else if (unum > 1 && unum <= 5)
                   {
                    agent.Run(new ExtendedPlayer(unum, PlayerType.NaoType0, drawDebugInfo));
                   }
                   else if (unum > 5 && unum <= 8)
                   {
                    agent.Run(new ExtendedPlayer(unum, PlayerType.NaoType0, drawDebugInfo));

                   }
                   else if (unum > 8 && unum <= 11)
                   {
                       agent.Run(new ExtendedPlayer(unum, PlayerType.NaoType0, drawDebugInfo));
                   }
                   else {
                       throw new NotImplementedException("Unknown Player Role");
                   }
         }
         catch (Exception ex)
         {
            // Only the message is printed. The stack trace is dropped and the process ends
            // normally.
            Console.WriteLine("Exception: {0}", ex.Message);
            return;
         }
      }
   }
}
