using Xunit;

namespace PritatroRMExecutor.Tests
{
    public class StartTests
    {
        [Fact]
        public void BadPacValueEndsTheStartWithTheLoggedErrorAndMinusOne()
        {
            using (var program = new ProgramRunner(ProgramRunner.OutputFolder("program"), "PritatroRMExecutor.exe", "/console /Executor=ProxyApp /PAC=Bogus"))
            {
                Assert.Equal(255, program.WaitForExit(60));
                Assert.Contains("Invalid commandline args: Bogus", program.Output);
            }
        }

        [Theory]
        [InlineData("ProxyApp", "Proxy Service Main Thread Thread Running")]
        [InlineData("Cruncher", "Job Polling Thread Running")]
        public void HostStartsConnectsToTheServerAndStopsOnEnter(string executor, string running)
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                var host = environment.StartHost(executor);
                Assert.Contains(running, host.Output);
                // StartHost deletes this folder and writes user.config only when UserSettings has
                // entries, so with none set the file found here was written by the host itself.
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(StandInEnvironment.HostFolder(executor), "user.config")));

                host.Enter();
                Assert.Equal(0, host.WaitForExit(60));
            }
        }
    }
}
