/*
 * Checks on a shown form that a file-watcher control, given a list container at run time after its
 * selection event is subscribed, does four things when pointed at a temporary folder: it lists the
 * folder's file, selects it, reports it through the event and shows its text in the preview. Each
 * test instance makes its own folder holding one file, and Dispose removes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DordeVel.UI;
using Xunit;

namespace Ox.Tests.DordeVel
{
    public class OxFileWatcherUserControlTests : IDisposable
    {
        /// <summary>
        /// A fresh name per instance, and xUnit makes one instance per test, so tests never share a
        /// folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "oxwatch" + Guid.NewGuid().ToString("N"));

        public OxFileWatcherUserControlTests()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, "orders.txt"), "3 orders");
        }

        public void Dispose()
        {
            // A failed delete is swallowed, so the cleanup cannot fail a test that passed.
            try { Directory.Delete(_folder, true); } catch { }
        }

        [Fact]
        public void FileSystemContainer_SetAtRunTime_ListsTheWatchedFolderAndFeedsThePreview()
        {
            using (Form form = new Form())
            {
                OxFileWatcherUserControl watcher = new OxFileWatcherUserControl { Dock = DockStyle.Fill };
                List<string> selected = new List<string>();
                // Subscribed before the container is given, as a form's designer does it.
                watcher.FileSystemContainerSelectedChanged += (s, info) => selected.Add(info == null ? null : info.Id);
                form.Controls.Add(watcher);
                OxListFileSystemContainerUC container = new OxListFileSystemContainerUC();
                watcher.FileSystemContainer = container;
                form.Show();

                watcher.Path = _folder;
                // Lets the shown form handle its pending messages, so the listing, selection and
                // preview are filled before the asserts read them.
                Application.DoEvents();

                string orders = Path.Combine(_folder, "orders.txt");
                // The folder holds just orders.txt, so exactly one full path is expected, and it
                // is also the one selected.
                Assert.Equal(new[] { orders }, container.FilesSytem);
                Assert.Equal(orders, container.FullPathSelected());
                Assert.Contains(orders, selected);
                Assert.Equal("3 orders", watcher.Controls.Find("PreviewRichTextBox", true).Single().Text.Trim());
            }
        }
    }
}
