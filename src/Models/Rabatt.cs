/*
 * Declares an empty model class with no fields or methods.
 */
namespace TrainBill.Models
{
    public class Rabatt
    {
    }
}
