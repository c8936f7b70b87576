/*
 * A timetable entry for one trip that links a route (StreckenModel) and a train (ZugModel) and
 * holds a trip number. It also stores the departure times for weekdays, Saturdays and Sundays or
 * holidays, the departure and arrival platforms, and a price. Times, platforms and price are kept
 * as plain strings and are never parsed or checked. Data enters through the full constructor or
 * through the setters, and cboEntry joins everything into one display line.
 */
#region

using System;
using TrainBill.ModelViews;

#endregion

namespace TrainBill.Models
{
    [Serializable]
    public class FahrplanModel
    {
        private int _fahrtenNr;
        /// <summary>
        /// The route and train default to fresh objects, so cboEntry on a parameterless instance
        /// can read Start, Ziel and Bezeichnung without a null reference.
        /// </summary>
        private StreckenModel _strecke = new StreckenModel();
        private ZugModel _zug = new ZugModel();
        /// <summary>
        /// String fields start as empty strings, so concatenating them in cboEntry never inserts
        /// anything for an unset value.
        /// </summary>
        private string _abfahrtZeitWochentag = string.Empty;
        private string _abfahrtZeitSamstag = string.Empty;
        private string _abfahrtZeitSonnUndFeiertag = string.Empty;
        private string _gleisAbfahrt = string.Empty;
        private string _gleisAnkunft = string.Empty;


        private string _preis = string.Empty;

        /// <summary>
        /// Takes every value as given; passing null for strecke or zug replaces the non-null
        /// defaults.
        /// </summary>
        public FahrplanModel(int fahrtennummer, StreckenModel strecke, ZugModel zug,
                             string abfahrtZeitWochentag, string abfahrtZeitSamstag, string abfahrtZeitSonnUndFeiertag, string gleisAbfahrt, string gleisAnkunft, string preis)
        {
            _fahrtenNr = fahrtennummer;
            _strecke = strecke;
            _zug = zug;
            _abfahrtZeitWochentag = abfahrtZeitWochentag;
            _abfahrtZeitSamstag = abfahrtZeitSamstag;
            _abfahrtZeitSonnUndFeiertag = abfahrtZeitSonnUndFeiertag;
            _gleisAbfahrt = gleisAbfahrt;
            _gleisAnkunft = gleisAnkunft;
            _preis = preis;
        }

        /// <summary>
        /// Keeps the field defaults so the object can be filled through the setters afterwards.
        /// </summary>
        public FahrplanModel()
        {
        }

        #region Getter and Setter

        public int FahrtenNr
        {
            get { return _fahrtenNr; }
            set { _fahrtenNr = value; }
        }

        public StreckenModel Strecke
        {
            get { return _strecke; }
            set { _strecke = value; }
        }

        public ZugModel Zug
        {
            get { return _zug; }
            set { _zug = value; }
        }

        public string AbfahrtZeitWochentag
        {
            get { return _abfahrtZeitWochentag; }
            set { _abfahrtZeitWochentag = value; }
        }

        public string AbfahrtZeitSamstag
        {
            get { return _abfahrtZeitSamstag; }
            set { _abfahrtZeitSamstag = value; }
        }

        public string AbfahrtZeitSonnUndFeiertag
        {
            get { return _abfahrtZeitSonnUndFeiertag; }
            set { _abfahrtZeitSonnUndFeiertag = value; }
        }

        public string GleisAbfahrt
        {
            get { return _gleisAbfahrt; }
            set { _gleisAbfahrt = value; }
        }

        public string GleisAnkunft
        {
            get { return _gleisAnkunft; }
            set { _gleisAnkunft = value; }
        }

        public string Preis
        {
            get { return _preis; }
            set { _preis = value; }
        }

        #endregion

        /// <summary>
        /// Koppelt alle FahrplanModel Attribute zusammen um einen Eintrag fürs Suchergebnis zu haben
        /// </summary>
        public string cboEntry
        {
            // Built fresh on each read from the current property values, with no trimming or
            // formatting. For example, trip 12 from A to B at price "5,00" begins "Fahrtennummer:
            // 12 | Von: A Nach: B | Preis: 5,00 | Zug: ", then the train name and the three
            // departure times.
            get { return "Fahrtennummer: " +FahrtenNr + " | Von: " + Strecke.Start
                         + " Nach: " + Strecke.Ziel + " | Preis: " + Preis + " | Zug: " + Zug.Bezeichnung
                         + " Abfahrt Wochentage: " + AbfahrtZeitWochentag 
                         + " Abfahrt Samstag: " + AbfahrtZeitSamstag
                         + " Abfahrt Sonn- und Feiertag: " + AbfahrtZeitSonnUndFeiertag;}
        }


    }
}
