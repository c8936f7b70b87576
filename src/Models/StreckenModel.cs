/*
 * A serializable route record with a number, start, destination, distance and duration, plus two
 * text renderings. DauerAsString gives a zero-padded hours:minutes string. cboEntry gives a longer
 * label, or an empty string when the route is not sufficiently filled in.
 */
using System;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;


namespace TrainBill.Models
{
    [Serializable()]
    public class StreckenModel
    {
        private int _streckenNr;

        public int StreckenNr
        {
            get { return _streckenNr; }
            set { _streckenNr = value; }
        }

        private string _start = string.Empty;

        public string Start
        {
            get { return _start; }
            set { _start = value; }
        }

        private string _ziel = string.Empty;

        public string Ziel
        {
            get { return _ziel; }
            set { _ziel = value; }
        }
        
        private double _entfernung;

        public double Entfernung
        {
            get { return _entfernung; }
            set { _entfernung = value; }
        }

        private TimeSpan _dauer;

        public TimeSpan Dauer
        {
            get { return _dauer; }
            set { _dauer = value; }
        }

        public string DauerAsString
        {
            get 
            {
               // Only the Hours and Minutes components are used, so whole days are dropped. A
               // duration of 1 day 2 h 5 min renders as "02:05".
               return string.Format("{0:D2}", _dauer.Hours) + ":" + string.Format("{0:D2}", _dauer.Minutes);
            }
        }

        public StreckenModel(int streckenNr, string start, string ziel, double entfernung, TimeSpan dauer)
        {
            // Assigns through the property setters, which here only store the value, so the result
            // matches assigning the fields directly.
            this.StreckenNr = streckenNr;
            this.Start = start;
            this.Ziel = ziel;
            this.Entfernung = entfernung;
            this.Dauer = dauer;
        }
        public StreckenModel()
        {
 
        }

        public string cboEntry
        {
            get
            {
                // The label is produced only when StreckenNr is non-zero and both Start and Ziel
                // are non-empty; otherwise the result is empty. Start and Ziel must be non-null,
                // because Equals is called on them.
                if (StreckenNr != 0 && !Start.Equals(string.Empty) && !Ziel.Equals(string.Empty))
                {
                    // Unlike DauerAsString, the time is not padded, so 2 h 5 min prints as "2:5".
                    // Entfernung uses the default double formatting of the current culture.
                    return "Strecken-Nr.: " + StreckenNr + " | Von " + Start + " nach " + Ziel + " Dauer: " + Dauer.Hours + ":" + Dauer.Minutes + " Entfernung: " + Entfernung + "km";
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
