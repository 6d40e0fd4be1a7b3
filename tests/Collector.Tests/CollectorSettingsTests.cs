using System.IO;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.Klasy;
using Xunit;

namespace Collector.Tests
{
    public class CollectorSettingsTests
    {
        [Fact]
        public void Settings_saved_by_Konfiguracja_are_read_again_at_the_next_start()
        {
            string configFile = new ApplicationPath().Get() + "\\config.cfg";
            string server = Parametry.Server;
            int port = Parametry.Port;
            bool autoConnection = Parametry.ServerAutoConnection;
            string unlockCode = Parametry.UnlockCode;
            try
            {
                Parametry.Server = "127.0.0.1";
                Parametry.Port = 8123;
                Parametry.ServerAutoConnection = true;
                Parametry.UnlockCode = "0123";
                Parametry.SaveParameters();

                Parametry.Server = "PPP_PEER";
                Parametry.Port = 8080;
                Parametry.ServerAutoConnection = false;
                Parametry.UnlockCode = string.Empty;

                Assert.True(Parametry.LoadParameters());
                Assert.Equal("127.0.0.1", Parametry.Server);
                Assert.Equal(8123, Parametry.Port);
                Assert.True(Parametry.ServerAutoConnection);
                Assert.Equal("0123", Parametry.UnlockCode);
            }
            finally
            {
                Parametry.Server = server;
                Parametry.Port = port;
                Parametry.ServerAutoConnection = autoConnection;
                Parametry.UnlockCode = unlockCode;
                File.Delete(configFile);
            }
        }

        [Fact]
        public void Without_a_valid_unlock_code_the_collector_runs_in_demo_mode()
        {
            string unlockCode = Parametry.UnlockCode;
            try
            {
                Parametry.UnlockCode = string.Empty;
                Program.IsDemo = false;
                new CheckLicense();
                Assert.True(Program.IsDemo);

                Parametry.UnlockCode = "1234567890";
                Program.IsDemo = false;
                new CheckLicense();
                Assert.True(Program.IsDemo);

                // No serial number: demo whatever the code.
                Assert.True(new License().IsDemo(string.Empty, "1234567890"));
            }
            finally
            {
                Parametry.UnlockCode = unlockCode;
                Program.IsDemo = true;
            }
        }
    }
}
