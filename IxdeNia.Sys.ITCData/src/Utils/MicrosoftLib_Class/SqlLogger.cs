/*
 * Sends an executed IDbCommand to the NLog logger named "DbReport" when its execution time is
 * above a threshold or an exception was passed. The threshold comes from the "TimeLimit" app
 * setting and is cached in a static field on first use. Each entry carries the duration as its
 * message, plus the query, a call site and file name taken from a fixed stack depth, the parameter
 * values and, on failure, an error number and message.
 */
using System;
using System.Data;
using System.Diagnostics;
using NLog;
using System.IO;
using System.Configuration;
using System.Text;

namespace IxdeNia.Sys.ITCData.Utils.MicrosoftLib_Class
{
    /// <summary>
    /// Class Utilitaire pour l'envoi au serveur de log la query sql répondant à la condition :
    // temps de réponse supérieur au timeLimit et/ou exception généré lors de l'execution de la query
    /// </summary>
    public static class SqlLogger
    {
        #region Attributes

        static Logger _logger = LogManager.GetLogger("DbReport");
        /// <summary>
        /// Int32.MinValue marks the threshold as not yet read from configuration.
        /// </summary>
        static int _timeLimit = Int32.MinValue;
        #endregion
        #region Methods

        public static void LogCommand(IDbCommand command, long executionTime, Exception e)//ajout 18/10 - gestion SqlException
        {

                #region Métier
            if (_timeLimit == Int32.MinValue)
            {
                    // On a missing or non-numeric setting, TryParse fails and the ternary falls
                    // back to 1000.
                    _timeLimit = Int32.TryParse(ConfigurationManager.AppSettings.Get("TimeLimit"), out _timeLimit)
                        ? _timeLimit : 1000;
            }
            // With the default 1000, a call with 800 and no exception logs nothing, while 1200, or
            // any time paired with an exception, is logged.
            if(executionTime > _timeLimit || e != null)
            {
            decimal logTime = executionTime;
            // Dividing by 1000 turns 1500 into 1.5. Where '.' is the decimal separator, that
            // formats as "1.5000" and becomes "1,5000".
            logTime /= 1000;
            LogEventInfo log = new LogEventInfo(LogLevel.Info, "",
                                               logTime.ToString("N4").Replace('.', ','));
            // Skipping 8 frames and then taking frame 5 ties the call site to a fixed depth of
            // callers. Adding or removing a wrapper in the call chain makes it name a different
            // method.
            StackTrace stackTrace = new StackTrace(8, true);
            // Semicolons in the query are swapped out, just as they are in the parameter values
            // below.
            log.Properties["query"] = command.CommandText.Replace(";", "|");

            string callsite = stackTrace.GetFrame(5).ToString();
            log.Properties["callsite"] = callsite.Substring(0, callsite.IndexOf(" ")); // ne pas afficher le type de retour
            log.Properties["filename"] = Path.GetFileName(stackTrace.GetFrame(5).GetFileName());
                if (command.Parameters.Count > 0)
                {
                    if (command.Parameters.Contains("ACCOUNTSID"))
                    {	
                        // This stores the parameter object itself, not only its value.
                        log.Properties["accountsid"] = command.Parameters["ACCOUNTSID"];
                    }
                    StringBuilder builder = new StringBuilder();
                    foreach (IDataParameter a in command.Parameters)
                    {
                        // Parameters with a null Value are left out. Each other value is
                        // bracketed, with CR/LF removed.
                        if (a.Value != null)
                            builder.Append(String.Format("[{0}] ", a.Value.ToString().Replace("\r", "").Replace("\n", "").Replace(";", "[semicolon]")));
                    }
                    log.Properties["parameters"] = builder;
                }
                if (e != null)
                {
                     if(e is System.Data.SqlClient.SqlException)
                    log.Properties["errorNumber"] = (e as System.Data.SqlClient.SqlException).Number;//ajout 18/10
                     else
                         log.Properties["errorNumber"]= e.GetHashCode();
                    log.Properties["errorMessage"] = e.Message.Replace("\r", "").Replace("\n", "");
                    // The entry is raised from Info to Error only when an exception is present.
                    log.Level = LogLevel.Error;
                }

                _logger.Log(log);
                       
            #endregion
            }
            
        }
        #endregion
    }
}
