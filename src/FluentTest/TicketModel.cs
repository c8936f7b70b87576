/*
 * A serializable ticket record that ties a schedule entry, a customer, a travel date and four seat
 * or berth counts together under one ticket number. The counts are plain stored values, and
 * nothing checks them against a train. The display property cboEntry reads the customer name, the
 * route ends of Fahrt.Strecke and one departure time. It picks that time by passing the long date
 * string to TrainBill.Utilities.Wochentag and comparing the result with the German day names for
 * Saturday and Sunday.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;


using System.Xml.Schema;

using System.Windows;

using TrainBill.Models;

namespace FluentTest
{
    [Serializable()]
    public class TicketModel
    {
        
        //Ticket
        private int _ticketNr;
        public int TicketNr
        {
            get { return _ticketNr; }
            set { _ticketNr = value; }
        }

        private FahrplanModel _fahrt = new FahrplanModel();
        public FahrplanModel Fahrt
        {
            get { return _fahrt; }
            set { _fahrt = value; }
        }

        private KundeModel _kunde = new KundeModel();
        public KundeModel Kunde
        {
            get { return _kunde; }
            set { _kunde = value; }
        }

        /// <summary>
        /// DateTime.Parse reads this literal with the current thread culture, so the default date
        /// comes from that culture's reading of the day.month.year text.
        /// </summary>
        private DateTime _datum = DateTime.Parse("01.01.1980"); 
        public DateTime Datum
        {
            get { return _datum; }
            set { _datum = value; }
        }
        /// <summary>
        /// The result of ToLongDateString depends on the current culture, and cboEntry passes this
        /// exact text to Wochentag, so the weekday match relies on that text.
        /// </summary>
        public string DatumAsString
        {
            get { return _datum.ToLongDateString(); }
        }

        private int _anzahlErsteKlasseSitzplaetze;

        public int AnzahlErsteKlasseSitzplaetze
        {
            get { return _anzahlErsteKlasseSitzplaetze; }
            set { _anzahlErsteKlasseSitzplaetze = value; }
        }

        private int _anzahlZweiteKlasseSitzplaetze;

        public int AnzahlZweiteKlasseSitzplaetze
        {
            get { return _anzahlZweiteKlasseSitzplaetze; } 
            set { _anzahlZweiteKlasseSitzplaetze = value; }
        }

        private int _anzahlErsteKlasseSchlafplaetze;

        public int AnzahlErsteKlasseSchlafplaetze
        {
            get { return _anzahlErsteKlasseSchlafplaetze; }
            set { _anzahlErsteKlasseSchlafplaetze = value; }
        }

        private int _anzahlZweiteKlasseSchlafplaetze;

        public int AnzahlZweiteKlasseSchlafplaetze
        {
            get { return _anzahlZweiteKlasseSchlafplaetze; }
            set { _anzahlZweiteKlasseSchlafplaetze = value; }
        }

        /// <summary>
        /// The arguments are stored as given, with no checks. A null fahr or kunde replaces the
        /// instances created by the field initializers, and cboEntry then throws when it reads
        /// them.
        /// </summary>
        public TicketModel(int ticketnummer, FahrplanModel fahr, KundeModel kunde, DateTime datum, int anzahlErsteKlasseSitzplaetze, int anzahlZweiteKlasseSitzplaetze, int anzahlErsteKlasseSchlafplaetze, int anzahlZweiteKlasseSchlafplaetze)
        {
            this._ticketNr = ticketnummer;
            this._fahrt = fahr;
            this._kunde = kunde;
            this._datum = datum;

            this._anzahlErsteKlasseSitzplaetze = anzahlErsteKlasseSitzplaetze;
            this._anzahlZweiteKlasseSitzplaetze = anzahlZweiteKlasseSitzplaetze;
            this._anzahlErsteKlasseSchlafplaetze = anzahlErsteKlasseSchlafplaetze;
            this._anzahlZweiteKlasseSchlafplaetze = anzahlZweiteKlasseSchlafplaetze;
        }

        /// <summary>
        /// Keeps the field-initializer defaults: an empty FahrplanModel, an empty KundeModel, the
        /// fixed default date and all four counts at zero.
        /// </summary>
        public TicketModel()
        {
        }
        
        //cboEntry
        public string cboEntry
        {
            // The three branches build the same text, "Name, Vorname | Von Start nach Ziel | date
            // ", and differ only in the time appended. Samstag appends AbfahrtZeitSamstag, Sonntag
            // appends AbfahrtZeitSonnUndFeiertag, and any other result appends
            // AbfahrtZeitWochentag. Fahrt and Fahrt.Strecke must be non-null.
            get
            {
                //get wochentag
                switch (TrainBill.Utilities.Wochentag(DatumAsString))
                {
                    case "Samstag":

                        return Kunde.Name + ", " + Kunde.Vorname + " | Von " + Fahrt.Strecke.Start + " nach " + Fahrt.Strecke.Ziel + " | " + DatumAsString + " " + Fahrt.AbfahrtZeitSamstag;
                    case "Sonntag":

                        return Kunde.Name + ", " + Kunde.Vorname + " | Von " + Fahrt.Strecke.Start + " nach " + Fahrt.Strecke.Ziel + " | " + DatumAsString + " " + Fahrt.AbfahrtZeitSonnUndFeiertag;
                    // Any string from Wochentag other than the two weekend names lands here,
                    // including an unexpected or culture-specific value.
                    default:

                        return Kunde.Name + ", " + Kunde.Vorname + " | Von " + Fahrt.Strecke.Start + " nach " + Fahrt.Strecke.Ziel + " | " + DatumAsString + " " + Fahrt.AbfahrtZeitWochentag;
                }
            }
        }

    } // end class TicketModel 
}
