/*
 * Runs the user-import script through the base wizard's Execute. Only on success does it import
 * the users from the script's output file, using the schema file, and append the helper's results
 * to the script's own.
 */
using System.Collections.Generic;
using Ox.ExcelConnector.Helpers;
using Ox.ExcelConnector.Resources;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Valnetia.Framework.Script;

namespace Ox.ExcelConnector.Forms
{
    /// <summary>
    /// The users of the file the user-import script writes, imported as the scheduled user import
    /// does it.
    /// </summary>
    public class ImportUsersWizardForm : ScriptWizardForm
    {
        public ImportUsersWizardForm() : base(SR.UsersImport, FilesResources.Import_OpenScript_Welcome) { }

        protected override ScriptTarget Target { get { return ScriptTarget.Users; } }

        protected override IList<IResult> Run(ScriptSettings setting, IOxBackgroundWorker worker)
        {
            // A null setting gives null rather than an empty list, and no script runs.
            if (setting == null) return null;
            List<IResult> results = new List<IResult>();
            // A failed Execute returns its results alone and skips the import.
            if (!Execute(setting, worker, results)) return results;
            // The helper is disposed right after the import returns.
            using (ImportUserHelper helper = new ImportUserHelper())
                results.AddRange(helper.ImportOpenScriptScheduler(worker, setting.SchemaFileName, setting.OutputFile, string.Empty));
            return results;
        }
    }
}
