/*
 * Holds the application-wide list of trains in one static field, which ZugList reads and replaces.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using TrainBill.Models;

#endregion

namespace TrainBill.ModelViews
{
    //Model View class for the train model
    [Serializable]
    public class ZugModelView
    {
        private static List<ZugModel> _zugList = new List<ZugModel>();

        #region Getter and Setter 
        /// <summary>
        /// Setting this swaps the shared list for every reader at once.
        /// </summary>
        public static List<ZugModel> ZugList
        {
            get { return _zugList; }
            set { _zugList = value; }
        }
        
        #endregion
    }
}
