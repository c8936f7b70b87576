/*
 * Checks the display strings the models build from their constructor values, including the cases
 * where they come out empty.
 */
using System;
using TrainBill.Models;
using Xunit;

namespace TrainBill.Tests
{
    /// <summary>
    /// The display lines the search combo boxes show for each model.
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void KundeModel_cbxEntry_NamesNumberNameAndAddress()
        {
            KundeModel kunde = new KundeModel(7, "Max", "Muster", "Hauptstraße", "3", "12345", "Bergdorf");

            Assert.Equal("7, Max Muster, Hauptstraße 3, 12345 Bergdorf", kunde.cbxEntry);
        }

        [Fact]
        public void StreckenModel_cboEntry_IsBlankForAnIncompleteRoute()
        {
            StreckenModel strecke = new StreckenModel(4, "Hamburg", "München", 612.5, new TimeSpan(5, 5, 0));

            // Under the German culture the distance shows a decimal comma, and a duration of five
            // hours five minutes prints its minutes unpadded as 5:5.
            Assert.Equal("Strecken-Nr.: 4 | Von Hamburg nach München Dauer: 5:5 Entfernung: 612,5km", strecke.cboEntry);
            // A route number of zero, or an empty destination, makes the line empty.
            Assert.Equal(string.Empty, new StreckenModel(0, "Hamburg", "München", 1, TimeSpan.Zero).cboEntry);
            Assert.Equal(string.Empty, new StreckenModel(4, "Hamburg", "", 1, TimeSpan.Zero).cboEntry);
        }

        [Fact]
        public void ZugModel_cboEntry_IsBlankForAnIncompleteTrain()
        {
            ZugModel zug = new ZugModel(11, "ICE Nordlicht", 50, 10, 200, 20);

            // The constructor takes first-class seats, first-class berths, second-class seats and
            // second-class berths (50, 10, 200, 20), but the line lists both seat counts before
            // the berths.
            Assert.Equal("11 ICE Nordlicht | Anzahl 1. Klasse Sitzplätze: 50 Anzahl 2. Klasse Sitzplätze: 200 Anzahl 1. Klasse Schlafplätze: 10 Anzahl 2. Klasse Schlafplätze: 20", zug.cboEntry);
            Assert.Equal(string.Empty, new ZugModel().cboEntry);
            Assert.Equal(string.Empty, new ZugModel(11, "", 1, 1, 1, 1).cboEntry);
        }

        [Fact]
        public void TicketModel_cboEntry_TakesTheDepartureOfTheTravelDay()
        {
            // The sample trip has three departure times: Monday shows the first, Saturday the
            // second and Sunday the third. The customer comes first, as last name, first name.
            Assert.Equal("Muster, Max | Von Hamburg nach München | Samstag, 1. Januar 2022 09:30", Sample.Ticket(new DateTime(2022, 1, 1)).cboEntry);
            Assert.Equal("Muster, Max | Von Hamburg nach München | Sonntag, 2. Januar 2022 10:45", Sample.Ticket(new DateTime(2022, 1, 2)).cboEntry);
            Assert.Equal("Muster, Max | Von Hamburg nach München | Montag, 3. Januar 2022 08:15", Sample.Ticket(new DateTime(2022, 1, 3)).cboEntry);
        }
    }
}
