/*
 * Writes lists of CSV-capable items to a UTF-8 file whose path is fixed at construction, either
 * replacing the file with a header-led one or appending data rows; no file stays open between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Ox.WinApplicationServices.Scheduling
{
    public class DiscountRuleDataFileHelper : IDisposable
    {
        private string ebpDataFilePath;

        public string EbpDataFilePath
        {
            get { return ebpDataFilePath; }
        }

        public DiscountRuleDataFileHelper(string filePath)
        {
            ebpDataFilePath = filePath;
        }

        public void FillWith(List<ICSVLine> lines, bool fromBeginning)
        {
            // The append flag is !fromBeginning, so true truncates the file; an empty list then
            // leaves the file empty.
            using (StreamWriter stream = new StreamWriter(ebpDataFilePath, !fromBeginning, UTF8Encoding.UTF8))
            {
                bool isheaderSeted = false;
                foreach (ICSVLine line in lines)
                {
                    // When overwriting, the first item contributes only its header row; later
                    // items, and every item in append mode, give data rows.
                    if (isheaderSeted || !fromBeginning)
                        stream.WriteLine(line.ToCSV());
                    else
                    {
                        stream.WriteLine(line.ToCSVHeader());
                        isheaderSeted = true;
                    }
                }
                stream.Flush();
                stream.Close();
            }
        }

        private bool isDisposed = false;

        public void Dispose()
        {
            if (isDisposed) return;
            Disposing(true);
        }

        private void Disposing(bool disposing)
        {
            isDisposed = true;
        }
    }
}
