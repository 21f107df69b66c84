using Xunit;

namespace PritatroRMExecutor.Tests
{
    public class StartTests
    {
        [Fact]
        public void BadPacValueEndsTheStartWithTheLoggedErrorAndMinusOne()
        {
            using (var program = new ProgramRunner("program", "PritatroRMExecutor.exe", "/console /Executor=ProxyApp /PAC=Bogus"))
            {
                Assert.Equal(255, program.WaitForExit(60));
                Assert.Contains("Invalid commandline args: Bogus", program.Output);
            }
        }
    }
}
