using System;
using FluentTest;
using TrainBill.Models;

namespace TrainBill.Tests
{
    /// <summary>
    /// A booked ticket as Ticket_Add builds it from the chosen trip and customer.
    /// </summary>
    internal static class Sample
    {
        internal static TicketModel Ticket(DateTime datum)
        {
            KundeModel kunde = new KundeModel(7, "Max", "Muster", "Hauptstraße", "3", "12345", "Bergdorf");
            StreckenModel strecke = new StreckenModel(4, "Hamburg", "München", 612.5, new TimeSpan(5, 45, 0));
            ZugModel zug = new ZugModel(11, "ICE Nordlicht", 50, 10, 200, 20);
            FahrplanModel fahrt = new FahrplanModel(3, strecke, zug, "08:15", "09:30", "10:45", "5", "12", "89,90 €");
            return new TicketModel(123456, fahrt, kunde, datum, 1, 2, 0, 1);
        }
    }
}
