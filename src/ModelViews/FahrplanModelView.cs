/*
 * Holds the timetable entries in one static list shared across the application; the getter returns
 * it and the setter replaces it.
 */
using System;
using System.Collections.Generic;
using TrainBill.Models;

namespace TrainBill.ModelViews
{
    [Serializable]
    public class FahrplanModelView
    {
        private static List<FahrplanModel> _fahrplanList = new List<FahrplanModel>();
        public static List<FahrplanModel> FahrplanList
        {
            get { return _fahrplanList; }
            set { _fahrplanList = value; }
        }
    }
}
