/*
 * Drives ResultsUserControl.DisplayResults on shown forms and reads its child controls by name
 * through Controls.Find with nested search, where Single fails the test if a name is missing or
 * found twice. The first test checks that a failed run fills and shows the errors grid. The second
 * checks that a later successful run clears those errors and brings the results tab back. The
 * third checks that on a wizard's finish page the summary text box sits fully inside the control,
 * clear of the tab control. Application.DoEvents after each call lets the layout and grids settle
 * before they are read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.Wizard;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Xunit;

namespace Ox.Tests.DordeVel
{
    public class ResultsUserControlTests
    {
        [Fact]
        public void DisplayResults_ShowsTheErrorsGridOfARunThatFailed()
        {
            // As the script and Sage Murano wizards do it on their finish page, already shown.
            using (Form form = new Form())
            {
                ResultsUserControl results = new ResultsUserControl { Dock = DockStyle.Fill };
                form.Controls.Add(results);
                form.Show();
                Application.DoEvents();

                // A ResultService with code 500 and a message is the failed run here; that message
                // is expected as the details of the single row in the errors grid.
                results.DisplayResults(new List<IResult> { new ResultService(500, "The script failed") }, "The script failed");
                Application.DoEvents();

                DataGridView errors = (DataGridView)results.Controls.Find("errorsWarningDataGridView", true).Single();
                Assert.True(errors.Visible);
                Assert.Equal("The script failed", errors.Rows.Cast<DataGridViewRow>().Single().Cells["errorDetailsDataGridViewTextBoxColumn1"].Value);
            }
        }

        [Fact]
        public void DisplayResults_AfterARunThatFailed_ARunWithoutErrorsShowsNoneOfTheOldErrors()
        {
            // The same control shown again: a failed run, then one that went well.
            using (Form form = new Form())
            {
                ResultsUserControl results = new ResultsUserControl { Dock = DockStyle.Fill };
                form.Controls.Add(results);
                form.Show();
                // This first call comes straight after Show, without the DoEvents that the test
                // above runs first.
                results.DisplayResults(new List<IResult> { new ResultService(500, "The script failed") }, "The script failed");
                Application.DoEvents();

                // The second run, code 200, must replace the errors of the first rather than add
                // to them.
                results.DisplayResults(new List<IResult> { new ResultService(200, "2 products") }, "Products imported");
                Application.DoEvents();

                DataGridView errors = (DataGridView)results.Controls.Find("errorsWarningDataGridView", true).Single();
                DataGridView done = (DataGridView)results.Controls.Find("resultDataGridView", true).Single();
                // No rows at all proves the old error row was cleared, and the selected tab must
                // have moved back to the results page.
                Assert.Empty(errors.Rows.Cast<DataGridViewRow>());
                Assert.Equal("resultsTabPage", ((TabControl)results.Controls.Find("resultTabControl", true).Single()).SelectedTab.Name);
                Assert.True(done.Visible);
                // The results grid's column is named without the trailing 1 that the errors grid's
                // column carries; the test uses the names as they stand.
                Assert.Equal("2 products", done.Rows.Cast<DataGridViewRow>().Single().Cells["errorDetailsDataGridViewTextBoxColumn"].Value);
            }
        }

        [Fact]
        public void DisplayResults_ShowsTheSummaryBesideTheGridsOnTheWizardsFinishPage()
        {
            // The finish page as the script wizards build it and fill it once the run is over.
            using (Form form = new Form { ClientSize = new System.Drawing.Size(600, 420) })
            {
                OxWizard wizard = new OxWizard { Dock = DockStyle.Fill };
                OxWizardPage finish = new OxWizardPage { Style = OxWizardPageStyle.Finish };
                ResultsUserControl results = new ResultsUserControl { Dock = DockStyle.Fill };
                finish.Controls.Add(results);
                wizard.Pages.AddRange(new[] { new OxWizardPage { Style = OxWizardPageStyle.Welcome }, finish });
                form.Controls.Add(wizard);
                form.Show();
                // The finish page is selected before the results arrive, so the control is laid
                // out inside that page as the wizards show it.
                wizard.SelectedPage = finish;
                results.DisplayResults(new List<IResult> { new ResultService(200, "2 products") }, "Products imported");
                Application.DoEvents();

                Control summary = results.Controls.Find("resultTextBox", true).Single();
                Control tabs = results.Controls.Find("resultTabControl", true).Single();
                Assert.Equal("Products imported", summary.Text);
                // The summary must have a real height, lie wholly inside the results control and
                // not overlap the tabs; each message gives the bounds when the check fails.
                Assert.True(summary.Visible && summary.Height > 0);
                Assert.True(results.ClientRectangle.Contains(summary.Bounds), summary.Bounds + " out of " + results.ClientRectangle);
                Assert.False(summary.Bounds.IntersectsWith(tabs.Bounds), summary.Bounds + " under the tabs " + tabs.Bounds);
            }
        }
    }
}
