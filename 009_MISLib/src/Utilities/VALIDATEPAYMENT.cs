/*
 * Declares a class with only an empty public constructor and no other members.
 */
namespace MISLib.Utilities
{
    public class ValidatePayment
    {
        public ValidatePayment()
        {

        }

    }
}
