/*
 * Holds one train's number, its label and four capacity counts: seats and sleeping places for
 * first class and for second class. Values come either through the full constructor or through the
 * parameterless one followed by the property setters, which store them without checks. The type is
 * marked serializable, and cboEntry turns the current values into a single line of display text.
 */
using System;

namespace TrainBill.Models
{
    [Serializable]
    public class ZugModel
    {
        private int _zugNr = 0;
        private string _bezeichnung = string.Empty;
        private int _anzahlErsteKlasseSitze = 0;
        private int _anzahlErsteKlasseSchlafplaetze = 0;
        private int _anzahlZweiteKlasseSitzplaetze = 0;
        private int _anzahlZweiteKlasseSchlafplaetze = 0;

        /// <summary>
        /// Each argument goes through its property setter. The first-class seat count arrives as
        /// anzahlErsterKlasseSitzplaetze and is stored in AnzahlErsteKlasseSitze.
        /// </summary>
        public ZugModel(int zugNr, string bezeichnung, int anzahlErsterKlasseSitzplaetze, int anzahlErsteKlasseSchlafplaetze, int anzahlZweiteKlasseSitzplaetze, int anzahlZweiteKlasseSchlafplaetze)
        {
            this.ZugNr = zugNr;
            this.Bezeichnung = bezeichnung;
            this.AnzahlErsteKlasseSitze = anzahlErsterKlasseSitzplaetze;
            this.AnzahlErsteKlasseSchlafplaetze = anzahlErsteKlasseSchlafplaetze;
            this.AnzahlZweiteKlasseSitzplaetze = anzahlZweiteKlasseSitzplaetze;
            this.AnzahlZweiteKlasseSchlafplaetze = anzahlZweiteKlasseSchlafplaetze;
        }

        public ZugModel()
        {
            // Parameterloser Konstruktor
        }

        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { _bezeichnung = value; }
        }

        public int ZugNr
        {
            get { return _zugNr; }
            set { _zugNr = value; }
        }

        public int AnzahlErsteKlasseSitze
        {
            get { return _anzahlErsteKlasseSitze; }
            set { _anzahlErsteKlasseSitze = value; }
        }

        public int AnzahlErsteKlasseSchlafplaetze
        {
            get { return _anzahlErsteKlasseSchlafplaetze; }
            set { _anzahlErsteKlasseSchlafplaetze = value; }
        }

        public int AnzahlZweiteKlasseSitzplaetze
        {
            get { return _anzahlZweiteKlasseSitzplaetze; }
            set { _anzahlZweiteKlasseSitzplaetze = value; }
        }

        public int AnzahlZweiteKlasseSchlafplaetze
        {
            get { return _anzahlZweiteKlasseSchlafplaetze; }
            set { _anzahlZweiteKlasseSchlafplaetze = value; }
        }

        public string cboEntry
        {
            get
            {
                // A text is built only for a train with a non-zero number and a non-empty label.
                // Otherwise the empty string is returned, so a model fresh from the parameterless
                // constructor yields empty text.
                if (ZugNr != 0 && !Bezeichnung.Equals(string.Empty))
                {
                    // Seat counts come before sleeping places. For example, number 12, label IC,
                    // seats 10/40 and sleeping places 2/8 give "12 IC | Anzahl 1. Klasse
                    // Sitzplätze: 10 Anzahl 2. Klasse Sitzplätze: 40 Anzahl 1. Klasse
                    // Schlafplätze: 2 Anzahl 2. Klasse Schlafplätze: 8".
                    return this.ZugNr + " " + this.Bezeichnung + " | Anzahl 1. Klasse Sitzplätze: " + this.AnzahlErsteKlasseSitze + " Anzahl 2. Klasse Sitzplätze: " + this.AnzahlZweiteKlasseSitzplaetze + " Anzahl 1. Klasse Schlafplätze: " + this.AnzahlErsteKlasseSchlafplaetze + " Anzahl 2. Klasse Schlafplätze: " + this.AnzahlZweiteKlasseSchlafplaetze;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
