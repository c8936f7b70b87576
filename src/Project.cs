/*
 * Gathers the five application lists (customers, schedules, trains, routes and tickets) into one
 * serializable object. It writes and reads that object through GenericCryptoClass.CryptoSerialize
 * and CryptoDeSerialize. saveProject and openProject use the path captured from MainWindow.path,
 * while exportProject and importProject take an explicit path. openProject and importProject
 * return a new Project and leave the current instance unchanged, so callers must use the returned
 * object.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using System.Windows;

using TrainBill.Models;

namespace TrainBill
{
    [Serializable()]
    public class Project
    {
        //Pfad der Pojekt-Datei
        string path = MainWindow.path;

        private List<KundeModel> _kundenListe = new List<KundeModel>();
        public List<KundeModel> KundenListe
		{ 
            get 
            { 
                return _kundenListe; 
            } 
            set 
            {
                _kundenListe = value;
            }
        }

        private List<FahrplanModel> _fahrplanListe = new List<FahrplanModel>();
        public List<FahrplanModel> FahrplanListe
        {
            get
            {
                return _fahrplanListe;
            }
            set
            {
                _fahrplanListe = value;
            }
        }

        private List<ZugModel> _zugListe = new List<ZugModel>();
        public List<ZugModel> ZugListe
        {
            get
            {
                return _zugListe;
            }
            set
            {
                _zugListe = value;
            }
        }

        private List<StreckenModel> _streckenListe = new List<StreckenModel>();
        public List<StreckenModel> StreckenListe
        {
            get
            {
                return _streckenListe;
            }
            set
            {
                _streckenListe = value;
            }
        }

        private List<FluentTest.TicketModel> _ticketListe = new List<FluentTest.TicketModel>();
        public List<FluentTest.TicketModel> TicketListe
        {
            get
            {
                return _ticketListe;
            }
            set
            {
                _ticketListe = value;
            }
        }

        /// <summary>
        /// All five lists start empty from their field initializers, not null.
        /// </summary>
        public Project() //parameterless constructor for Serializer
        {

        }

        /// <summary>
        /// Stores the list references as given. Train_Table passes fresh ToList copies, so a
        /// project built there does not share lists with the model views.
        /// </summary>
        public Project
        (
          List<KundeModel> kundenListe,
          List<FahrplanModel> fahrplanListe,
          List<ZugModel> zugListe,
          List<StreckenModel> streckenListe,
          List<FluentTest.TicketModel> ticketListe
        )
        {
            this._kundenListe = kundenListe;
            this._fahrplanListe = fahrplanListe;
            this._zugListe = zugListe;
            this._streckenListe = streckenListe;
            this._ticketListe = ticketListe;
        }
        /// <summary>
        /// Writes this whole object to the path captured at construction, not to the current value
        /// of MainWindow.path.
        /// </summary>
        public void saveProject()
        {
            GenericCryptoClass cr = new GenericCryptoClass();
            cr.CryptoSerialize<Project>(path, this);
        }

        /// <summary>
        /// Returns the deserialized project from the captured path. The fields of this instance
        /// stay as they were.
        /// </summary>
        public Project openProject()
        {
            GenericCryptoClass cr = new GenericCryptoClass();
            return cr.CryptoDeSerialize<Project>(path);
        }

        public void exportProject(string pfad)
        {
            GenericCryptoClass cr = new GenericCryptoClass();
            cr.CryptoSerialize<Project>(pfad, this);
        }

        /// <summary>
        /// Like openProject but reads from pfad. The caller must replace its own lists with those
        /// of the returned object for the import to take effect.
        /// </summary>
        public Project importProject(string pfad)
        {
            GenericCryptoClass cr = new GenericCryptoClass();
            return cr.CryptoDeSerialize<Project>(pfad);
        }
    }
}
