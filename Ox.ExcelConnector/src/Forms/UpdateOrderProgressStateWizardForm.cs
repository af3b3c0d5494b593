/*
 * Runs the order-progress-state script through the base wizard's Execute, then refreshes the order
 * views; no import follows.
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
    /// The order progress states updated by the script of that target, as the scheduled update
    /// does it.
    /// </summary>
    public class UpdateOrderProgressStateWizardForm : ScriptWizardForm
    {
        public UpdateOrderProgressStateWizardForm() : base(SR.OrderProgressStatesUpdated, FilesResources.OpenScriptx48) { }

        protected override ScriptTarget Target { get { return ScriptTarget.OrderProgressStates; } }

        protected override IList<IResult> Run(ScriptSettings setting, IOxBackgroundWorker worker)
        {
            // A null setting returns null, which Summary below turns into the base summary.
            if (setting == null) return null;
            List<IResult> results = new List<IResult>();
            // The outcome of Execute does not stop the refresh: the order views are refreshed
            // after a failed run too.
            Execute(setting, worker, results);
            ViewEventsServiceHelper.RefreshOrder();
            return results;
        }

        /// <summary>
        /// Any non-null list, even one holding errors, yields the fixed updated text; only the null
        /// list from a null setting falls back to the base summary.
        /// </summary>
        protected override string Summary(IList<IResult> results)
        {
            return results == null ? base.Summary(results) : SR.OrderProgressStatesUpdated;
        }
    }
}
