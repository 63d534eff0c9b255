// What every test shares, set up once as the start does: stubs/Server on a free port with a temp
// copy of its data file, the app's home folder in a temp folder, the app pointed at the server
// (QUARELIX_SERVER, read once by GlobalSettings, and the LOCAL scenarios), and a main thread on
// which Forms.Init runs and the Android stand-in's looper is pumped.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using QuareLix.Server;
using QuareLix.Utils;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QuareLix.Tests
{
    internal static class Host
    {
        public static LocalServer Server;
        public static string Home;

        [ModuleInitializer]
        internal static void Start()
        {
            Home = Directory.CreateTempSubdirectory("quarelix-tests-").FullName;
            var data = Path.Combine(Home, "accounts.json");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "accounts.json"), data);
            Server = LocalServer.Start(0, data);
            Server.Log = null;
            Environment.SetEnvironmentVariable("QUARELIX_HOME", Home);
            Environment.SetEnvironmentVariable("QUARELIX_SERVER", Server.BaseUrl);
            GlobalSettings.ApiConfiguration = ApiServerScenario.LOCAL_SERVER;
            GlobalSettings.APGConfiguration = ApgServerScenario.API_LOCAL;
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                Server.Dispose();
                try { Directory.Delete(Home, true); } catch (IOException) { }
            };

            // The Droid head's [assembly: Dependency] implementations are found among loaded assemblies.
            typeof(QuareLix.Droid.Impl.DependencyServiceRegister).Assembly.GetTypes();
            var ready = new ManualResetEventSlim();
            new Thread(() =>
            {
                Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
                ready.Set();
                while (true) Android.App.MainThread.RunPending(TimeSpan.FromSeconds(1));
            }) { IsBackground = true, Name = "main" }.Start();
            ready.Wait();
        }

        /// <summary>Runs app code on the main thread, as the UI would, and waits for its result.</summary>
        public static Task<T> OnMain<T>(Func<Task<T>> work)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Android.App.MainThread.Post(async () =>
            {
                try { done.SetResult(await work()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task;
        }
    }
}
