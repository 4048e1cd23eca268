/*
 * Checks that codes not issued for this machine fail CheckReg, whether passed directly or after
 * storing them through bll_setting. There, a second Reg call replaces the first code.
 */
using E.BLL;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class KeyTests
    {
        [Fact]
        public void CheckReg_refuses_a_code_that_is_not_this_machines()
        {
            string pc = EKey.EKey.GetPCInfo();
            Assert.False(EKey.EKey.CheckReg(pc, "not-a-registration-code"));
            // An empty code must be refused as well.
            Assert.False(EKey.EKey.CheckReg(pc, ""));
        }

        [Fact]
        public void A_stored_registration_code_is_read_back_and_still_checked()
        {
            bll_setting settings = new bll_setting();
            settings.Reg("abc-123");
            settings.Reg("abc-456");
            Assert.Equal("abc-456", settings.GetModelReg().uvalue);
            Assert.False(EKey.EKey.CheckReg(EKey.EKey.GetPCInfo(), settings.GetModelReg().uvalue));
        }
    }
}
