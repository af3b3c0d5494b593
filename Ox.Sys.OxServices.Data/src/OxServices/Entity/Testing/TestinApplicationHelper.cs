/*
 * Static helper that formats one OK or KO report entry for a step result. It appends the entry to
 * a caller's StringBuilder and optionally raises a progress handler. Unlike the instance method in
 * the testing base class, it keeps no error state of its own and returns only the given result's
 * error flag.
 */
using System.Text;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity.Testing;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Entity.Testing
{
    public static class TestinApplicationHelper
    {
        static TestinApplicationHelper()
        {
            
        }

        /// <summary>
        /// Does nothing when no handler is given, which is the case for the short BuildReport
        /// overload.
        /// </summary>
        private static void DoProcessTesting(object sender, string name, IDataResult<string> resultRepport, ProcessTestingHandler stepProgressTesting)
        {
            if (stepProgressTesting != null)
            {
                stepProgressTesting.Invoke(sender, new ProcessTestingArgs(name, resultRepport));
            }
        }

        /// <summary>
        /// Short form with no sender and no handler, so no progress event is raised.
        /// </summary>
        public static bool BuildReport(string nameProcess, StringBuilder report, IResult result)
        {
            return BuildReport(null, nameProcess, report, result, null);
        }

        /// <summary>
        /// On success with status 300, a Warning section with ErrorDetails is added. On error,
        /// ErrorDetails is added, and DetailsException too when an exception is attached. The
        /// handler receives only this entry's text, wrapped in a result built from the given
        /// result.
        /// </summary>
        public static bool BuildReport(object sender, string nameProcess, StringBuilder report, IResult result,ProcessTestingHandler stepProgressTesting)
        {
            StringBuilder compileStringBuilder = new StringBuilder();

            compileStringBuilder.Append(nameProcess);

            if (!result.IsError)
            {
                compileStringBuilder.AppendLine(" : OK");
                if (result.StatusCode == 300)
                {
                    compileStringBuilder.AppendLine("Warning :");
                    compileStringBuilder.Append("\t");
                    compileStringBuilder.AppendLine(result.ErrorDetails.StringReplace("\r\n", "\t" + "\r\n"));
                }
            }
            else
            {
                compileStringBuilder.AppendLine(" : KO");
                compileStringBuilder.AppendLine("Error :");
                compileStringBuilder.Append("\t");
                compileStringBuilder.AppendLine(result.ErrorDetails.StringReplace("\r\n", "\t" + "\r\n"));

                if (result.Error != null)
                {
                    compileStringBuilder.AppendLine("Details exception :");
                    compileStringBuilder.Append("\t");
                    compileStringBuilder.AppendLine(result.DetailsException.StringReplace("\r\n", "\t" + "\r\n"));
                }
            }


            using (DataResultService<string> processResult = new DataResultService<string>(compileStringBuilder.ToString(), result))
            {
                DoProcessTesting(sender, nameProcess, processResult, stepProgressTesting);
            }

            report.Append(compileStringBuilder.ToString());

            // Returns only this result's error flag. Nothing is carried over from earlier calls.
            return result.IsError;
        }

    }
}
