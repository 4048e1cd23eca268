using Xunit;

namespace Tests
{
    public class KeyTests
    {
        [Fact]
        public void CheckReg_refuses_a_code_that_is_not_this_machines()
        {
            string pc = EKey.EKey.GetPCInfo();
            Assert.False(EKey.EKey.CheckReg(pc, "not-a-registration-code"));
            Assert.False(EKey.EKey.CheckReg(pc, ""));
        }
    }
}
