/*
 * Defines a two-member enumeration whose values default to 0 and 1.
 */
namespace TrainBill
{
    public enum TstEnum
    {
        Elemen1, Elemen2
    }
}
