using System.Globalization;
using System.Runtime.CompilerServices;

namespace TrainBill.Tests
{
    /// <summary>
    /// TrainBill runs under a German culture (weekday names, decimal comma, euro prices).
    /// </summary>
    internal static class GermanCulture
    {
        [ModuleInitializer]
        internal static void Set()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        }
    }
}
