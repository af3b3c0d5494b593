using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DordeVel.UI;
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

                results.DisplayResults(new List<IResult> { new ResultService(500, "The script failed") }, "The script failed");
                Application.DoEvents();

                DataGridView errors = (DataGridView)results.Controls.Find("errorsWarningDataGridView", true).Single();
                Assert.True(errors.Visible);
                Assert.Equal("The script failed", errors.Rows.Cast<DataGridViewRow>().Single().Cells["errorDetailsDataGridViewTextBoxColumn1"].Value);
            }
        }
    }
}
