/*
 * Writes messages to the console while logging is enabled and type is LoggerType.Console. The
 * constructor stores the given file name and turns logging on. EnableLogging and DisableLogging
 * toggle one flag, which Log checks first on every call, so a disabled logger ignores messages of
 * any type.
 */
using System;
using System.IO;

namespace GalleVik
{
    public class Logger
    {
        private bool isEnabled;

        private StreamWriter logFile;
        private string logFileName;
        public LoggerType type;

        public Logger(string fileName)
        {
            isEnabled = true;
            logFileName = fileName;
        }
        public void Log(string message)
        {
            if (isEnabled)
            {
                if (type == LoggerType.Console)
                {
                    Console.WriteLine(message);
                }
                else if (type == LoggerType.File)
                {

                }
            }
        }

        public void EnableLogging()
        {
            isEnabled = true;
        }
        public void DisableLogging()
        {
            isEnabled = false;
        }
    }
}
