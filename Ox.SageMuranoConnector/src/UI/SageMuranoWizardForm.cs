using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel.UI.Wizard;
using Ox.CommonApplicationServices.Classes;
using Ox.SageMuranoConnector.Helper;
using Ox.SageMuranoConnector.Resources;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.SageMuranoConnector.UI
{
    /// <summary>
    /// A wizard of the connector: a welcome page showing the language of the job, the job run on
    /// the wizard's worker, then the results. The language is the one chosen among the languages
    /// of the settings; each wizard gives its job, done through the connector's helpers as the
    /// scheduled tasks do it.
    /// </summary>
    public abstract class SageMuranoWizardForm : OxForm
    {
        private readonly OxWizard wizard = new OxWizard();
        private readonly OxWizardPage welcomePage = new OxWizardPage { Style = OxWizardPageStyle.Welcome, EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.AfterSwitchPages };
        private readonly OxWizardPage processPage = new OxWizardPage();
        private readonly OxWizardPage finishPage = new OxWizardPage { Style = OxWizardPageStyle.Finish };
        private readonly ResultsUserControl resultsUserControl = new ResultsUserControl { Dock = DockStyle.Fill };
        private readonly Label progressLabel = new Label { Dock = DockStyle.Bottom, Height = 40 };
        private readonly OxPictureBox flagPictureBox = new OxPictureBox { Dock = DockStyle.Top, Height = 40, SizeMode = PictureBoxSizeMode.Zoom };
        private LanguageEnum language = LanguageEnum.es;

        protected SageMuranoWizardForm(string title)
        {
            Text = welcomePage.Title = processPage.Title = title;
            finishPage.Title = SR.Wizard_Finish;
            ClientSize = new Size(600, 420);
            StartPosition = FormStartPosition.CenterParent;
            wizard.Dock = DockStyle.Fill;
            wizard.EnabledBackgroundWorker = wizard.EnabledManagerControlsBackgroundWorker = true;
            welcomePage.Controls.Add(flagPictureBox);
            processPage.Controls.Add(progressLabel);
            finishPage.Controls.Add(resultsUserControl);
            wizard.Pages.AddRange(new[] { welcomePage, processPage, finishPage });
            wizard.AfterSwitchPages += (s, e) => { if (e.NewIndex == 1) e.Argument = Run(wizard.OxBackgroundWorker, language.ToString()); };
            wizard.ProgressChanged += (s, e) => { if (e.UserState != null) progressLabel.Text = e.UserState.ToString(); };
            wizard.CompletedSwitchPages += (s, e) =>
            {
                IList<IResult> results = e.Argument as IList<IResult>;
                wizard.SelectedPage = finishPage;
                wizard.BackEnabled = false;
                resultsUserControl.DisplayResults(results ?? new List<IResult>(), Summary(results));
            };
            Controls.Add(wizard);
        }

        /// <summary>The language is chosen when the wizard opens; a cancelled choice closes it.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            string title = Text;
            if (!InnerServicesHelper.ChooseLanguage(flagPictureBox, ref title, ref language))
            {
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            Text = welcomePage.Title = processPage.Title = title;
        }

        /// <summary>
        /// The wizard runs in the plug-in's domain, whose window queue nothing reads once it is closed:
        /// under Mono its window stays drawn over the main window, taking its clicks, until the queue is read.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Application.DoEvents();
        }

        /// <summary>The job, for the language of the wizard.</summary>
        protected abstract IList<IResult> Run(IOxBackgroundWorker worker, string language);

        /// <summary>
        /// The job's results ended with its helper's summary (the counts), which the helpers add only
        /// to a scheduled run's results.
        /// </summary>
        protected static IList<IResult> Summarized(IList<IResult> results, string summary)
        {
            results.Add(ResultServiceHelper.NewResultOK(summary));
            return results;
        }

        /// <summary>The text over the results: the last one (the count the job ends with).</summary>
        protected virtual string Summary(IList<IResult> results)
        {
            return results == null || results.Count == 0 ? string.Empty : results[results.Count - 1].ErrorDetails;
        }
    }

    /// <summary>The products of the ERP imported into the local database for the wizard's language.</summary>
    public class ImportProductWizardForm : SageMuranoWizardForm
    {
        public ImportProductWizardForm() : base(SR.ImportProductWizard) { }

        protected override IList<IResult> Run(IOxBackgroundWorker worker, string language)
        {
            using (ImportProductHelper helper = new ImportProductHelper())
                return Summarized(helper.Import(worker, false, language), helper.FormatResult());
        }
    }

    /// <summary>The customers of the ERP imported into the local database for the wizard's language.</summary>
    public class ImportUserWizardForm : SageMuranoWizardForm
    {
        public ImportUserWizardForm() : base(SR.ImportUserWizard) { }

        protected override IList<IResult> Run(IOxBackgroundWorker worker, string language)
        {
            using (ImportUserHelper helper = new ImportUserHelper())
                return Summarized(helper.Import(worker, false, language), helper.FormatResult());
        }
    }

    /// <summary>The orders not yet exported written to the ERP, as the scheduled export does it.</summary>
    public class ExportOrdersWizard : SageMuranoWizardForm
    {
        public ExportOrdersWizard() : base(SR.ExportOrdersWizard) { }

        protected override IList<IResult> Run(IOxBackgroundWorker worker, string language)
        {
            IDataResult<ISageMuranoConnector> connector = SageMuranoConnectorHelper.GetConnector(InnerServicesHelper.DataSageMuranoSettings);
            if (connector.IsError)
                return new List<IResult> { connector };
            using (ExportOrdersHelper helper = new ExportOrdersHelper((SageMuranoConnector)connector.Data))
                return Summarized(helper.ExportOrders(Ox.WinCRUDServices.Helpers.Misc.OrdersNotExportedCount(InnerServicesHelper.Identity, false, null),
                                           worker, true, null, new List<IResult>(), language), helper.FormatResult());
        }
    }
}
