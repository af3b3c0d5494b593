using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.Wizard;
using Ox.ExcelConnector.Resources;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;

namespace Ox.ExcelConnector.Forms
{
    /// <summary>
    /// A wizard of the open-script connector: a welcome page naming the job, the job run on the
    /// wizard's worker with the script line of its target, then the results. Each wizard gives its
    /// target and its job, done through the connector's helpers as the scheduled tasks do it.
    /// </summary>
    public abstract class ScriptWizardForm : OxForm
    {
        private readonly OxWizard wizard = new OxWizard();
        private readonly OxWizardPage welcomePage = new OxWizardPage { Style = OxWizardPageStyle.Welcome, EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.AfterSwitchPages };
        private readonly OxWizardPage processPage = new OxWizardPage();
        private readonly OxWizardPage finishPage = new OxWizardPage { Style = OxWizardPageStyle.Finish };
        private readonly ResultsUserControl resultsUserControl = new ResultsUserControl { Dock = DockStyle.Fill };
        private readonly Label progressLabel = new Label { Dock = DockStyle.Bottom, Height = 40 };

        protected ScriptWizardForm(string title, Image welcomeImage)
        {
            Text = welcomePage.Title = processPage.Title = title;
            processPage.Description = SR.ExecutingScriptInProcess;
            finishPage.Title = SR.Wizard_Finish;
            ClientSize = new Size(600, 420);
            StartPosition = FormStartPosition.CenterParent;
            wizard.Dock = DockStyle.Fill;
            wizard.WelcomeImage = welcomeImage;
            wizard.EnabledBackgroundWorker = wizard.EnabledManagerControlsBackgroundWorker = true;
            processPage.Controls.Add(progressLabel);
            finishPage.Controls.Add(resultsUserControl);
            wizard.Pages.AddRange(new[] { welcomePage, processPage, finishPage });
            wizard.BeforeSwitchPages += (s, e) => e.Cancel = e.NewIndex == 1 && !Prepare(ScriptHelper.GetScriptSettingLine(Target));
            wizard.AfterSwitchPages += (s, e) => { if (e.NewIndex == 1) e.Argument = Run(ScriptHelper.GetScriptSettingLine(Target), wizard.OxBackgroundWorker); };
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

        /// <summary>
        /// The wizard runs in the plug-in's domain, whose window queue nothing reads once it is closed:
        /// under Mono its window stays drawn over the main window, taking its clicks, until the queue is read.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Application.DoEvents();
        }

        /// <summary>The script target whose line the job runs.</summary>
        protected abstract ScriptTarget Target { get; }

        /// <summary>The job; null when the account has no script line for the target.</summary>
        protected abstract IList<IResult> Run(ScriptSettings setting, IOxBackgroundWorker worker);

        /// <summary>
        /// Before the first run, what the script line leaves to the wizard: its input file left empty (the
        /// file an export writes and its script reads) is asked of the user; an import takes the import
        /// format saved under the name of the file its script writes. The account's script settings keep
        /// both for the next runs and the scheduled tasks. False when the user gives no file.
        /// </summary>
        private bool Prepare(ScriptSettings setting)
        {
            if (setting == null) return true;
            if (setting.InputFile == string.Empty)
                using (SaveFileDialog dialog = new SaveFileDialog { Title = SR.ChooseDestinationToExport, Filter = SR.ExcelOrCsvOrXml + "|*.xlsx;*.xls;*.csv;*.xml" })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return false;
                    setting.InputFile = dialog.FileName;
                }
            if (setting.OutputFile != null && string.IsNullOrEmpty(setting.SchemaFileName))
                setting.SchemaFileName = Path.GetFileNameWithoutExtension(setting.OutputFile);
            ScriptHelper.OpenScriptSetting.Save();
            return true;
        }

        /// <summary>The text over the results: by default the last one (the count a scheduled import ends with).</summary>
        protected virtual string Summary(IList<IResult> results)
        {
            return results == null || results.Count == 0 ? SR.NoDataImported : results[results.Count - 1].ErrorDetails;
        }

        /// <summary>Runs the script of the line; its error stops the job, its warning is kept.</summary>
        protected static bool Execute(ScriptSettings setting, IOxBackgroundWorker worker, IList<IResult> results)
        {
            using (ScriptProcessor processor = new ScriptProcessor(setting))
            {
                IResult result = processor.Execute(worker);
                if (result.IsError || result.IsWarning)
                    results.Add(result);
                return !result.IsError;
            }
        }
    }
}
