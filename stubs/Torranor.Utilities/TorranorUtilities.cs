// STAND-IN: replaces the maker's utility library (Torranor.Utilities), which is not to be had here.
// Only the members the portal calls: DebugLog, StringFunctions and the per-user session list.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace Torranor.Utilities
{
    /// <summary>
    /// Folder where the stand-ins keep their working files: the StandInRunFolder appSetting, taken
    /// relative to the application's base folder; "run" beside it when the setting is absent.
    /// </summary>
    public static class RunFolder
    {
        public static string Path
        {
            get
            {
                string setting = ConfigurationManager.AppSettings["StandInRunFolder"] ?? "run";
                string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting));
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public static class DebugLog
    {
        /// <summary>Ordered from least to most severe.</summary>
        public enum LoggerTypes
        {
            alldebugs,
            Diagnostic,
            Diagnostics,
            Log,
            LogPerformance,
            Exception,
            Error,
            physicalerrors
        }

        private static readonly object ovLock = new object();

        /// <summary>Appends a timestamped line to debug.log in the run folder.</summary>
        public static void Write(string argApplication, string argMessage)
        {
            lock (ovLock)
            {
                File.AppendAllText(Path.Combine(RunFolder.Path, "debug.log"),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, argApplication, argMessage, Environment.NewLine));
            }
        }
    }

    /// <summary>
    /// Rules: a user name is letters, digits and . _ - @; a password is printable ASCII without
    /// &lt; &gt; &amp; " ' (both go into XML attributes). Empty strings fail.
    /// </summary>
    public static class StringFunctions
    {
        public static bool StringHasOnlyGoodCharacters(string argValue)
        {
            return !string.IsNullOrEmpty(argValue)
                && argValue.All(c => (c < 128 && char.IsLetterOrDigit(c)) || ".-_@".IndexOf(c) >= 0);
        }

        public static bool StringHasOnlyGoodCharactersPassword(string argValue)
        {
            return !string.IsNullOrEmpty(argValue)
                && argValue.All(c => c >= 32 && c < 127 && "<>&\"'".IndexOf(c) < 0);
        }
    }
}

namespace Torranor.Utilities.UserInformation
{
    public class CheckUserinformation
    {
        /// <summary>One signed-on user and the sessions open for that user.</summary>
        public class ApplicationUserInformation
        {
            private readonly List<string> ovSessions = new List<string>();

            public ApplicationUserInformation(string argUserName, string argSession)
            {
                UserName = argUserName;
                AddSession(argSession);
            }

            public string UserName { get; private set; }

            /// <summary>At most this many sessions for one user at once.</summary>
            public int MaxNumberofConnectionsForOneUser { get { return 10; } }

            public int NumberOfConnections { get { lock (ovSessions) return ovSessions.Count; } }

            /// <summary>False when the session is already there or the user is at the limit.</summary>
            public bool AddSession(string argSession)
            {
                lock (ovSessions)
                {
                    if (ovSessions.Contains(argSession) || ovSessions.Count >= MaxNumberofConnectionsForOneUser)
                        return false;
                    ovSessions.Add(argSession);
                    return true;
                }
            }

            public bool SessionAlreadyExists(string argSession)
            {
                lock (ovSessions) return ovSessions.Contains(argSession);
            }

            public bool RemoveSessionForUser(string argSession)
            {
                lock (ovSessions) return ovSessions.Remove(argSession);
            }
        }
    }
}
