using System.Reflection;
using CalnoVex.UI;
using Newtonsoft.Json.Linq;
using Server;
using StandIn;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dradato.Tests
{
    /// <summary>
    /// One run of the app as on a phone: the server replacement on a loopback port, the settings
    /// pointed at it, a fresh data folder, and the launcher started on the Android stand-in.
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        private static int s_port;

        public ApiServer Server { get; }
        public string DataDir { get; }

        public AppSession(bool launch = true)
        {
            Server = ApiServer.Start(s_port);
            s_port = Server.Port;
            JObject settings = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json")));
            string host = "http://127.0.0.1:" + s_port;
            SettingsController.Settings["APIServer"] = host + "/api";
            SettingsController.Settings["AMCDN"] = host + "/cdn";
            SettingsController.Settings["Azure"] = host + "/azure";
            SettingsController.Settings["APIKey"] = (string)settings["APIKey"];
            SettingsController.Settings["AdminAPIKey"] = (string)settings["AdminAPIKey"];
            DataDir = Directory.CreateTempSubdirectory("dradato-").FullName;
            Environment.SetEnvironmentVariable("HOME", DataDir);
            if (launch)
            {
                Start();
            }
        }

        /// <summary>Starts the app again on the same data folder, as a second start on the phone.</summary>
        public void Start()
        {
            Device.Start(typeof(dradato.Resource).Assembly, Path.Combine(AppContext.BaseDirectory, "Resources"), DataDir);
            Device.WaitIdle();
        }

        public string ScreenText => Device.Dump();

        public string Text(string idName) => Device.RunOnUi(() => ((Android.Widget.TextView)Device.Find(idName)).Text);

        public void Dispose()
        {
            Device.Stop();
            Server.Stop();
        }
    }
}
