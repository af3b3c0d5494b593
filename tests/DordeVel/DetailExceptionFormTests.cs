/*
 * Checks that DetailExceptionForm.ShowError first asks in a modal window and, after Yes is
 * clicked, shows a detail window whose rich text holds the exception's message and type name.
 * ShowError does not return while its windows are open. A Windows Forms timer, whose ticks run
 * inside those modal loops, therefore plays the user, and the flags it sets are asserted after
 * ShowError returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DordeVel.UI;
using Xunit;

namespace Ox.Tests.DordeVel
{
    public class DetailExceptionFormTests
    {
        /// <summary>
        /// Searches the whole control tree depth first, testing each child before that child's own
        /// children. The first match wins, and the result is null when nothing matches.
        /// </summary>
        private static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (match(c)) return c;
                Control found = Find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void ShowError_AsksThenShowsTheErrorInDetail()
        {
            // The runtime facts of the report name the entry assembly, which the test context provides.
            Assert.NotNull(Ox.Tests.OxSys.TestAppDomainContext.Current);
            string shown = null;
            bool asked = false;
            using (Timer timer = new Timer { Interval = 200 })
            {
                // Answers the question with Yes, then reads and closes the detail window.
                timer.Tick += (s, e) =>
                {
                    // ToArray takes a snapshot, since closing a form changes Application.OpenForms
                    // while the loop is still running.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f is DetailExceptionForm)
                        {
                            shown = Find(f, c => c is RichTextBox).Text;
                            f.Close();
                        }
                        else if (f.Modal)
                        {
                            // An ampersand marks a mnemonic in button text, so it is removed
                            // before the text is compared.
                            Button yes = (Button)Find(f, c => c is Button && c.Text.Replace("&", "") == "Yes");
                            if (yes != null) { asked = true; yes.PerformClick(); }
                        }
                    }
                };
                timer.Start();
                DetailExceptionForm.ShowError(null, "Saving failed", new InvalidOperationException("disk full"));
            }

            Assert.True(asked);
            Assert.NotNull(shown);
            Assert.Contains("disk full", shown);
            Assert.Contains("InvalidOperationException", shown);
        }
    }
}
