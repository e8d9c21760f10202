/*
 * Saves a new sale bill, answering Yes to the first message box and No to the second. It then
 * waits for the default printer to write a PDF and extracts the PDF's text with pdftotext. Finally
 * it checks that the text is one page and holds the bill's number, party, items and totals.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TELNOLOR.Tests
{
    /// <summary>
    /// Printing goes to the default printer: here the cups-pdf queue that scripts/printer.sh sets
    /// up, which writes each job as a PDF under $HOME/PDF.
    /// </summary>
    public class PrintTests : Company
    {
        [Fact]
        public void APrintedSaleBillIsOnePageWithItsNumberPartyItemsAndGrandTotal()
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Going back two seconds still counts a file whose write time is stamped just before
            // the save.
            DateTime start = DateTime.Now.AddSeconds(-2);
            BillScreenTests.NewBill("Sale Bill").Save(DialogResult.Yes, DialogResult.No);

            FileInfo pdf = null;
            // Polls every 500 ms, 120 times at most, which is about a minute. It takes the newest
            // non-empty PDF written since the start.
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.Exists(folder) ? new DirectoryInfo(folder).GetFiles("*.pdf").Where(f => f.LastWriteTime > start && f.Length > 0).OrderBy(f => f.LastWriteTime).LastOrDefault() : null;
            }
            Assert.NotNull(pdf);
            // Leaves time for a file that is already non-empty to be finished before it is read.
            Thread.Sleep(1000);
            // -layout keeps the columns in place, and "-" sends the text to standard output.
            // Reading that output needs UseShellExecute to be false.
            Process tool = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = tool.StandardOutput.ReadToEnd();
            tool.WaitForExit();

            // pdftotext puts a form feed between pages, so there must be exactly one page that is
            // not blank.
            Assert.Single(text.Split('\f').Where(page => page.Trim().Length > 0));
            // 1233.10 is the first item's line total and 1714.22 is the bill's grand total.
            foreach (string expected in new[] { "Sale Bill.", "Sale No. 1", "Ram Traders", "Pipe 1 inch", "Pipe 2 inch", "1233.10", "Freight", "Grand Total", "1714.22" })
                Assert.Contains(expected, text);
        }
    }
}
