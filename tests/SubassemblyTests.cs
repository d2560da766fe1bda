/*
 * Runs the subassembly host under mono in a temp folder holding copies of the host,
 * Subassembly.dll and the proxy template, and checks when the proxy DLL is built, rebuilt or
 * reused. xUnit creates a new instance per test, so each test gets its own random folder, deleted
 * with its contents in Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// El subensamblaje, cada corrida en su propio proceso (el constructor estático corre una vez por proceso).
    /// </summary>
    public class SubassemblyTests : IDisposable
    {
        /// <summary>
        /// Passed to the host after the DLL name. Each is expected back in the output with the
        /// class name, the proxy's hex name and a version.
        /// </summary>
        static readonly string[] Calls = { "Draw", "GetLogicalNames", "GetInputParameters", "GetOutputParameters" };
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// The proxy's file name carries the same hex string that the calls print.
        /// </summary>
        string Proxy { get { return Path.Combine(folder, "2ff04cf6d84846c59f7c208abd71aeaf_Proxy.dll"); } }
        string Template { get { return Path.Combine(folder, "ProxyDllTemplate.tpl"); } }

        public SubassemblyTests()
        {
            Directory.CreateDirectory(folder);
            foreach (string file in new[] { "SubassemblyHost.exe", "Subassembly.dll", "ProxyDllTemplate.tpl" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(folder, file));
        }

        public void Dispose() { Directory.Delete(folder, true); }

        /// <summary>Civil 3D crea la clase y la llama: regresa el código de salida y lo impreso.</summary>
        (int, string) Run()
        {
            var info = new ProcessStartInfo("mono", "SubassemblyHost.exe Subassembly.dll " + string.Join(" ", Calls))
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process host = Process.Start(info))
            {
                // Standard output and error are both read to the end before waiting, and joined so
                // a text printed to either can be matched.
                string output = host.StandardOutput.ReadToEnd() + host.StandardError.ReadToEnd();
                host.WaitForExit();
                return (host.ExitCode, output);
            }
        }

        [Fact]
        public void AFirstRunBuildsTheProxyAndEveryCallReachesIt()
        {
            var (code, output) = Run();
            Assert.Equal(0, code);
            Assert.True(File.Exists(Proxy));
            foreach (string call in Calls)
                Assert.Contains(call + ": A2_C7_2016_CAF_CAJA 2ff04cf6d84846c59f7c208abd71aeaf 10.5.503.0", output);
        }

        [Fact]
        public void AProxyOlderThanTheTemplateIsRebuiltAndACurrentOneReused()
        {
            Run();
            // Backdating the proxy to an hour before the template makes it stale. The next run
            // must rewrite it, and a third run must leave its timestamp unchanged.
            File.SetLastWriteTime(Proxy, File.GetLastWriteTime(Template).AddHours(-1));
            Assert.Equal(0, Run().Item1);
            DateTime rebuilt = File.GetLastWriteTime(Proxy);
            Assert.True(rebuilt > File.GetLastWriteTime(Template));

            Assert.Equal(0, Run().Item1);
            Assert.Equal(rebuilt, File.GetLastWriteTime(Proxy));
        }

        [Fact]
        public void WithNoTemplateAnExistingProxyIsStillUsed()
        {
            Run();
            // The template is needed only for building: the proxy left by the first run still
            // serves all four calls.
            File.Delete(Template);
            var (code, output) = Run();
            Assert.Equal(0, code);
            foreach (string call in Calls)
                Assert.Contains(call + ": A2_C7_2016_CAF_CAJA", output);
        }

        [Fact]
        public void WithNoProxyAndNoTemplateTheClassFails()
        {
            // With neither proxy nor template nothing can be built; the host exits with 1 and its
            // output names the template file.
            File.Delete(Template);
            var (code, output) = Run();
            Assert.Equal(1, code);
            Assert.Contains("ProxyDllTemplate.tpl", output);
        }
    }
}
