/*
 * Prints the sample ticket to PDF, then reads the text back with PdfPig to find each ticket
 * detail.
 */
using System;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using Xunit;

namespace TrainBill.Tests
{
    /// <summary>
    /// The ticket PDF that a booking writes into the Documents folder.
    /// </summary>
    public class TicketPdfTests
    {
        [Fact]
        public void PrintTiketInPDF_WritesTheTicketIntoDocuments()
        {
            string home = Path.Combine(Path.GetTempPath(), "TrainBillHome_" + Guid.NewGuid().ToString("N"));
            string documents = Path.Combine(home, "Documents");
            Directory.CreateDirectory(documents);
            // HOME is pointed at a temporary folder so the PDF lands in its Documents subfolder,
            // and the finally block restores HOME even if printing throws.
            string oldHome = Environment.GetEnvironmentVariable("HOME");
            Environment.SetEnvironmentVariable("HOME", home);
            try
            {
                Utilities.PrintTiketInPDF(Sample.Ticket(new DateTime(2022, 1, 1)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", oldHome);
            }

            string text;
            // The file name carries the ticket number.
            using (PdfDocument pdf = PdfDocument.Open(Path.Combine(documents, "Ticket_123456.pdf")))
            {
                // The page texts are joined so that each assertion searches the whole document.
                text = string.Join("\n", pdf.GetPages().Select(p => p.Text));
            }
            Assert.Contains("Max Muster", text);
            Assert.Contains("Hauptstraße 3, 12345 Bergdorf", text);
            Assert.Contains("Von Hamburg nach München", text);
            // This is Saturday's departure, the second of the sample's three times.
            Assert.Contains("Samstag, 1. Januar 2022 Abfahrt: 09:30", text);
            Assert.Contains("Sitzplätze 1. Klasse: 1 Sitzplätze 2. Klasse: 2", text);
            Assert.Contains("Schlafplätze 1. Klasse: 0 Schlafplätze 2. Klasse: 1", text);
            Directory.Delete(home, true);
        }
    }
}
