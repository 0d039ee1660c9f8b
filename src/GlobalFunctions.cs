/*
 * Small helpers with one shared status field: a check for a running Tally process that also
 * updates TallyRunningStatus, a dictionary lookup and an integer parse that fall back to -1 and 0
 * instead of throwing, and a writer that appends a log buffer to a file under Logs and empties it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace TallyZalroRen
{

    internal class GlobalFunctions
    {
        public static string TallyRunningStatus = "Not Running";
        /// <summary>
        /// Matches processes named exactly Tally; the status is reset before the check so it never
        /// keeps an earlier "Running".
        /// </summary>
        public static bool checkIsTallyRunning()
        {
            bool isRunning = Process.GetProcessesByName("Tally").Any();
            TallyRunningStatus = "Not Running";
            if (isRunning)
            {
                TallyRunningStatus = "Running";
            }

            return isRunning;
        }
        /// <summary>
        /// -1 marks a missing key; the vendor ledger form passes this result on as the ledger ID.
        /// </summary>
        public static int GetKeyValue(Dictionary<string, int> KeyValueList, string key)
        {
            if (KeyValueList.ContainsKey(key))
            {
                return KeyValueList[key];
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Text "0" and unparseable text both give 0, so callers cannot tell them apart.
        /// </summary>
        public static int TryParseInt(string str)
        {
            if (int.TryParse(str, out int retInt))
            {
                return (retInt);
            }
            else return (0);
        }
        /// <summary>
        /// Appends to Logs under the working directory, by default one file per day named from the
        /// day, month and year. The buffer is cleared in finally even when the write failed, so its
        /// text is then gone.
        /// </summary>
        public static void WriteProcessLog(StringBuilder ProcessLog, string ProcessLogFileName = "NA")
        {
            string ProcessLogDirectory = "Logs";
            bool exists = Directory.Exists(ProcessLogDirectory);
            if (!exists)
                Directory.CreateDirectory(ProcessLogDirectory);
            if (ProcessLogFileName == "NA")
            {
                ProcessLogFileName = "ProcessLog_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";
            }
            string FilePath = ProcessLogDirectory + "\\" + ProcessLogFileName;

            try
            {
                try
                {
                    using (StreamWriter tw = new StreamWriter(FilePath, true))
                        tw.WriteLine(ProcessLog.ToString());
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine("Exception: " + ex.Message);
                }
            }
            finally
            {
                ProcessLog.Clear();
                Console.WriteLine("Executing finally block.");
            }
        }

    }
}
