using System.Collections.Generic;
using Ox.ExcelConnector.Helpers;
using Ox.ExcelConnector.Resources;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Valnetia.Framework.Script;

namespace Ox.ExcelConnector.Forms
{
    /// <summary>
    /// The orders not yet exported written to the file the order script reads, then the script
    /// run, as the scheduled order export does it.
    /// </summary>
    public class ExportOrdersWizardForm : ScriptWizardForm
    {
        public ExportOrdersWizardForm() : base(SR.OrdersToExport, FilesResources.Export_OpenScript_Welcome) { }

        protected override ScriptTarget Target { get { return ScriptTarget.Orders; } }

        protected override IList<IResult> Run(ScriptSettings setting, IOxBackgroundWorker worker)
        {
            if (setting == null) return null;
            List<IResult> results = new List<IResult>(ExportOrdersHelper.Export(setting.InputFile, null, worker, false, null, false, new List<IResult>(), true));
            if (ExportOrdersHelper.OrdersExported != 0)
                Execute(setting, worker, results);
            return results;
        }

        protected override string Summary(IList<IResult> results)
        {
            return ExportOrdersHelper.FormatResult();
        }
    }
}
