/*
 * Runs the product-import script through the base wizard's Execute. Only when Execute succeeds
 * does it import the products from the script's output file, using the schema file, and add the
 * helper's results to those of the script.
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
    /// The products of the file the product-import script writes, imported as the scheduled
    /// product import does it.
    /// </summary>
    public class ImportProductWizardForm : ScriptWizardForm
    {
        public ImportProductWizardForm() : base(SR.ProductsImport, FilesResources.Import_OpenScript_Welcome) { }

        protected override ScriptTarget Target { get { return ScriptTarget.Products; } }

        protected override IList<IResult> Run(ScriptSettings setting, IOxBackgroundWorker worker)
        {
            // A null setting gives null rather than an empty list, and no script runs.
            if (setting == null) return null;
            List<IResult> results = new List<IResult>();
            // When Execute reports failure, only its own results are returned and no import is
            // attempted.
            if (!Execute(setting, worker, results)) return results;
            // The helper is disposed as soon as the import call returns.
            using (ImportProductHelper helper = new ImportProductHelper())
                results.AddRange(helper.ImportOpenScriptScheduler(worker, setting.SchemaFileName, setting.OutputFile, string.Empty));
            return results;
        }
    }
}
