/*
 * Value type pairing a currency string with a decimal amount, settable only by its own members.
 */
namespace cSharp6
{
   public struct Money
    {
        public string Currency { get; private set; }
        public decimal Amount { get; private set; }


        public Money(string currency, decimal amt)
        {
            Currency = currency;
            Amount = amt;
        }
    }
}
