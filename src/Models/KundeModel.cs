/*
 * A serializable customer record with a number, first and last name, and a postal address. All
 * string fields start empty rather than null. cbxEntry joins every field into one line of text for
 * a combo box.
 */
using System;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;

namespace TrainBill.Models
{
    [Serializable()]
    public class KundeModel
    {
        private int _kdNr;

        public int KdNr
        {
            get { return _kdNr; }
            set { _kdNr = value; }
        }

        private string _name = string.Empty;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _vorname = string.Empty;

        public string Vorname
        {
            get { return _vorname; }
            set { _vorname = value; }
        }

        private string _strasse = string.Empty;

        public string Strasse
        {
            get { return _strasse; }
            set { _strasse = value; }
        }

        private string _hausNr = string.Empty;

        public string HausNr
        {
            get { return _hausNr; }
            set { _hausNr = value; }
        }

        private string _plz = string.Empty;

        public string Plz
        {
            get { return _plz; }
            set { _plz = value; }
        }

        private string _ort = string.Empty;

        public string Ort
        {
            get { return _ort; }
            set { _ort = value; }
        }

        /// <summary>
        /// vorname comes before nachname and is stored in _vorname, while nachname goes into _name.
        /// A caller that swaps the two arguments swaps first and last name without any error.
        /// </summary>
        public KundeModel(int kdnr, string vorname, string nachname, string strasse, string hausnummer, string plz, string ort)
        {
            this._kdNr = kdnr;
            this._vorname = vorname;
            this._name = nachname;
            this._strasse = strasse;
            this._hausNr = hausnummer;
            this._plz = plz;
            this._ort = ort;
        }

        /// <summary>
        /// Leaves KdNr at 0 and every string field empty.
        /// </summary>
        public KundeModel()
        {

        }

        public string cbxEntry//Für ComboBox ...
        {
            // Example: KdNr 7, Vorname "A", Name "B", Strasse "S", HausNr "3", Plz "P" and Ort "O"
            // give "7, A B, S 3, P O". The number comes first and the first name comes before the
            // last name.
            get { return KdNr + ", " + Vorname + " " + Name + ", " + Strasse + " " + HausNr + ", " + Plz + " " + Ort; }
        }
    }
}
