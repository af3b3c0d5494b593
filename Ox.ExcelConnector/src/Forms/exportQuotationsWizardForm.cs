using System.Collections.Generic;
using Ox.ExcelConnector.Helpers;
using Ox.ExcelConnector.Resources;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Valnetia.Framework.Script;

namespace Ox.ExcelConnector.Forms
{
    /// <summary>
    /// The quotations not yet exported written to the file the quotation script reads, then the
    /// script run, as the scheduled quotation export does it.
    /// </summary>
    public class exportQuotationsWizardForm : ScriptWizardForm
    {
        public exportQuotationsWizardForm() : base(SR.QuotationsToExport, FilesResources.Export_OpenScript_Welcome) { }

        protected override ScriptTarget Target { get { return ScriptTarget.Quotations; } }

        protected override IList<IResult> Run(ScriptSettings setting, IOxBackgroundWorker worker)
        {
            if (setting == null) return null;
            List<IResult> results = new List<IResult>(ExportQuotationsHelper.Export(setting.InputFile, null, worker, false, null, false, new List<IResult>(), true));
            if (ExportQuotationsHelper.QuotationsExported != 0)
                Execute(setting, worker, results);
            return results;
        }

        protected override string Summary(IList<IResult> results)
        {
            return ExportQuotationsHelper.FormatResult();
        }
    }
}
