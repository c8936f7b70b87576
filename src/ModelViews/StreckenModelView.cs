/*
 * Keeps one process-wide list of route models in a static field.
 */
using System;
using System.Collections.Generic;
using TrainBill.Models;

namespace TrainBill.ModelViews
{
    [Serializable]
    public class StreckenModelView
    {
        /// <summary>
        /// Shared by every caller; the setter swaps the whole list.
        /// </summary>
        static List<StreckenModel> _streckenList = new List<StreckenModel>();

        public static List<StreckenModel> StreckenList { get => _streckenList; set => _streckenList = value; }
    }
}
