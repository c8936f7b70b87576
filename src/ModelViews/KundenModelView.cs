/*
 * Keeps one static customer list shared by the whole process; the setter swaps the instance that
 * every reader sees afterwards.
 */
using System;
using System.Collections.Generic;
using TrainBill.Models;

namespace TrainBill.ModelViews
{
    [Serializable]
    public class KundenModelView
    {
        static private List<KundeModel> _kundenList = new List<KundeModel>();
        static public List<KundeModel> KundenList
        {
            get { return _kundenList; }
            set { _kundenList = value; }
        }
    }
}
