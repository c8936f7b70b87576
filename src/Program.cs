/*
 * Declares a Program class whose only member, setVisibility, has an empty body.
 */
using System.Windows;

namespace TrainBill
{
    class Program
    {
        public void setVisibility()
        {
        }
    }
}
