/*
 * Holds one process-wide static flag, DataChanged, which starts as false.
 */
namespace TrainBill
{
    public class GUIFlags
    {
        private static bool _dataChanged = false;
        public static bool DataChanged
        {
            get { return GUIFlags._dataChanged; }
            set { _dataChanged = value; }
        }
    }
}
