/*
 * Round-trips a ticket list through the encrypting save and load, and checks what loading bad
 * input gives. Each test works under its own temporary folder, because xUnit builds a new class
 * instance, and so a new random folder name, for every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FluentTest;
using Xunit;

namespace TrainBill.Tests
{
    /// <summary>
    /// Saving and loading the encrypted data file, as every change and the backstage export and
    /// import do.
    /// </summary>
    public class GenericCryptoClassTests
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "TrainBillTest_" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void SavedTickets_ComeBackWithEveryValue()
        {
            // The nested folders don't exist yet, so the save itself must create them.
            string path = Path.Combine(folder, "TrainBill", "data.tb");
            GenericCryptoClass crypto = new GenericCryptoClass();

            crypto.CryptoSerialize(path, new List<TicketModel> { Sample.Ticket(new DateTime(2026, 12, 24)) });
            TicketModel ticket = crypto.CryptoDeSerialize<List<TicketModel>>(path)[0];

            Assert.Equal(123456, ticket.TicketNr);
            Assert.Equal(new DateTime(2026, 12, 24), ticket.Datum);
            // The seat counts are in the order the sample passes them: first-class seats,
            // second-class seats, first-class berths, second-class berths.
            Assert.Equal(new[] { 1, 2, 0, 1 }, new[] { ticket.AnzahlErsteKlasseSitzplaetze, ticket.AnzahlZweiteKlasseSitzplaetze, ticket.AnzahlErsteKlasseSchlafplaetze, ticket.AnzahlZweiteKlasseSchlafplaetze });
            Assert.Equal("7, Max Muster, Hauptstraße 3, 12345 Bergdorf", ticket.Kunde.cbxEntry);
            // The trip does not depend on the date, so a sample built for today gives the expected
            // display line.
            Assert.Equal(Sample.Ticket(DateTime.Today).Fahrt.cboEntry, ticket.Fahrt.cboEntry);
            Assert.Equal(new[] { "5", "12" }, new[] { ticket.Fahrt.GleisAbfahrt, ticket.Fahrt.GleisAnkunft });
            Assert.Equal(new TimeSpan(5, 45, 0), ticket.Fahrt.Strecke.Dauer);
            Assert.Equal(612.5, ticket.Fahrt.Strecke.Entfernung);
            Assert.Equal(4, ticket.Fahrt.Strecke.StreckenNr);
            Assert.Equal(Sample.Ticket(DateTime.Today).Fahrt.Zug.cboEntry, ticket.Fahrt.Zug.cboEntry);

            // Read as text, the raw bytes must contain none of the customer, route or type names,
            // which shows the file is not stored as plain XML.
            string stored = Encoding.UTF8.GetString(File.ReadAllBytes(path));
            Assert.DoesNotContain("Muster", stored);
            Assert.DoesNotContain("Hamburg", stored);
            Assert.DoesNotContain("TicketModel", stored);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MissingOrForeignFile_GivesNull()
        {
            GenericCryptoClass crypto = new GenericCryptoClass();
            Directory.CreateDirectory(folder);
            string foreign = Path.Combine(folder, "fremd.tb");
            File.WriteAllBytes(foreign, Encoding.UTF8.GetBytes("<ArrayOfTicketModel>keine Verschlüsselung</ArrayOfTicketModel>"));

            // A missing file and an unencrypted XML file both end in the load's catch, which turns
            // each into null.
            Assert.Null(crypto.CryptoDeSerialize<List<TicketModel>>(Path.Combine(folder, "fehlt.tb")));
            Assert.Null(crypto.CryptoDeSerialize<List<TicketModel>>(foreign));
            Directory.Delete(folder, true);
        }
    }
}
