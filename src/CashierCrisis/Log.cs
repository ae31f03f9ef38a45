using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;

namespace CashierCrisis
{
    public static class Log
    {
        private static List<string> lines;

        static Log()
        {
            lines = new List<string>();
        }

        /// <summary>
        /// write global game log objects
        /// </summary>
        /// <param name="category">log category</param>
        /// <param name="line">log message</param>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void WriteLine(LogCategory category, string line)
        {
            string logPrint = String.Format("[Log] {0} : {1}", category, line);
            lines.Add(logPrint);
            System.Diagnostics.Debug.WriteLine(logPrint);
        }

        /// <summary>
        /// Gets current date time for logfile generation
        /// </summary>
        /// <returns>Current date time for naming log files</returns>
        public static string GetDate()
        {
            StringBuilder dateTime = new StringBuilder();

            dateTime.Append(DateTime.Now.Month);
            dateTime.Append(DateTime.Now.Day);
            dateTime.Append(DateTime.Now.Year);
            dateTime.Append(DateTime.Now.Hour);
            dateTime.Append(DateTime.Now.Minute);

            return dateTime.ToString();
        }

        /// <summary>
        /// saves game logs to text file
        /// </summary>
        /// <param name="filename">file name of the log file</param>
        public static void Save(string filename)
        {
            StringBuilder file = new StringBuilder();
            file.Append(filename);
            file.Append(GetDate());
            file.Append(".txt");

            TextWriter writer = new StreamWriter(Path.Combine(Directory.GetCurrentDirectory(), file.ToString()));

            try
            {
                writer.WriteLine("CasherCrisis Log");
                writer.WriteLine(DateTime.Now);

                foreach (string line in lines)
                {
                    writer.WriteLine(line);
                }

                writer.Close();
            }
            finally
            {
                if (writer != null)
                {
                    writer.Dispose();
                }
            }
        }
    }
}
