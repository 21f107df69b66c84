using System.IO;
using Autofac;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.ConfigurationGUI;
using Pritatro.Common.ConfigurationGUI.Services;
using Pritatro.Common.ExecutorService;
using Pritatro.Common.GuiWcfContract;
using Pritatro.DPCommon.JobServiceAccessor;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// The configuration window's jobs below the window (WPF does not run here): its view model
    /// and its client of the GUI service, joined as the window joins them.
    /// </summary>
    public class ConfigWindowTests
    {
        [Fact]
        public void OkSavesTheEditedSettingsIntoUserConfig()
        {
            var container = MainProgram.ConfigureApplicationAndCreateDependencyContainer(new[] { "/console", "/Executor=Cruncher" });
            var configuration = container.Resolve<AppConfiguration>();
            var model = new AppConfigViewModel(true, null, null, container.Resolve<ConfigFileManager>(), configuration, container.Resolve<ICommonLog>());
            model.Read();

            model.ITMServerPort = "8799";
            model.ConfirmationExecuteJob = true;
            model.LogEnable = false;
            // Write saves the edited values to user.config, which the assertions below read back
            // as text.
            model.Write();

            string saved = File.ReadAllText(Path.Combine(configuration.ConfigFileFolder, "user.config"));
            // The model's ITMServerPort is stored under the RMServerPort key, and
            // ConfirmationExecuteJob under ConfirmExecuteJob. The \s* allows whitespace or a line
            // break before the value element.
            Assert.Matches("RMServerPort\" serializeAs=\"String\">\\s*<value>8799</value>", saved);
            Assert.Matches("ConfirmExecuteJob\" serializeAs=\"String\">\\s*<value>True</value>", saved);

            // The next start reads the saved settings back.
            MainProgram.ConfigureApplicationAndCreateDependencyContainer(new[] { "/console", "/Executor=Cruncher" });
            // This checks the instance resolved from the first container, so it holds only if the
            // second configuration call reloads that same object.
            Assert.False(configuration.LogEnable);
        }

        /// <summary>
        /// user.config names a PN gateway and keeps the default index 0, as a hand-set
        /// configuration does; choosing None (index 0) in the window is still a change to save.
        /// </summary>
        [Fact]
        public void ChoosingNoPNGatewayCountsAsAChange()
        {
            var container = MainProgram.ConfigureApplicationAndCreateDependencyContainer(new[] { "/console", "/Executor=Cruncher" });
            var configuration = container.Resolve<AppConfiguration>();
            configuration.PNName = "PN1";
            configuration.PnIndex = 0;
            var model = new AppConfigViewModel(true, null, null, container.Resolve<ConfigFileManager>(), configuration, container.Resolve<ICommonLog>());
            model.Read();
            // Original snapshots the model right after Read, so nothing differs yet.
            var original = new Original(model, configuration);
            Assert.False(original.CheckValueChanged(model));

            // None has index 0, the same as PnIndex. The change must be found because PNName still
            // names PN1.
            model.PNValue = "None";
            Assert.True(original.CheckValueChanged(model));
        }

        [Fact]
        public void TestConnectionPingsTheServerThroughTheJobProcessorsGuiService()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("Cruncher");
                var accessor = GuiWcfAccessor<IExecutorGUIOperation>.Instance;
                Assert.Equal(PingResultEnum.Success, accessor.PingRmServer("127.0.0.1", "8731", "", true, "", ""));

                environment.StopServer();
                Assert.Equal(PingResultEnum.Failed, accessor.PingRmServer("127.0.0.1", "8731", "", true, "", ""));
                accessor.Dispose();
            }
        }

        [Fact]
        public void WorkOfflineAsksTheDeviceProgrammerWhetherAJobIsRunning()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                var accessor = GuiWcfAccessor<IGuiWcfContract>.Instance;
                // No job was added to the server, so the device programmer must report that none
                // is running.
                Assert.False(accessor.AtLeastOneJobIsRunning());
                accessor.Dispose();
            }
        }
    }
}
