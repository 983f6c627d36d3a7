/*
 * Checks BankValidate: each check returns 1 for the valid number and 0 for the same number with
 * its last digit raised by one.
 */
using Bank;
using Xunit;

namespace MIS.Tests
{
    public class BankTests
    {
        [Fact]
        public void RoutingAndCardNumbersAreChecked()
        {
            var bank = new BankValidate();
            Assert.Equal(1, bank.CheckRoute(11000015));
            Assert.Equal(0, bank.CheckRoute(11000016));
            Assert.Equal(1, bank.CheckCredit(4111111111111111));
            Assert.Equal(0, bank.CheckCredit(4111111111111112));
        }
    }
}
