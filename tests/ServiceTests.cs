/*
 * Runs SSMCMD.exe as a separate mono process against the service, which StandIn.HostService hosts
 * inside the test process over remoting on TCP port 8085. The theory checks argument handling,
 * which needs no service at all. The fact starts a StandIn server, clears this user's saved login,
 * hosts the service, then runs SSMCMD with no login, a wrong password, the right one, and finally
 * after the service is stopped. Each run reads the registry state left by the steps before it, so
 * their order matters. The "Registry" collection keeps these tests from running in parallel with
 * other tests in that collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels.Tcp;
using Microsoft.Win32;
using Utility;
using Xunit;

namespace SchemaManager.Tests
{
    /// <summary>The service's start, and the command line that runs plans through it.</summary>
    [Collection("Registry")]
    public class ServiceTests
    {
        /// <summary>Runs SSMCMD as its users do; returns the exit code, with what it printed.</summary>
        private static int RunSSMCMD(out string output, params string[] args)
        {
            // Each argument is wrapped in quotes so that it reaches the program as one argument;
            // with no arguments only the quoted path is passed.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SSMCMD.exe") + "\" "
                + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process p = Process.Start(start))
            {
                // The output is read to its end before WaitForExit so that a full pipe cannot
                // block the child while the test waits for it.
                output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Keeping the low byte and reading it as signed maps an exit code of 208 or -48 to
                // -48 either way.
                return (sbyte)(byte)p.ExitCode;
            }
        }

        /// <summary>The repository login as the console keeps it for the user, written through to disk for other processes.</summary>
        private static void SaveUserLogin(string repository, string password)
        {
            // The key name carries the repository's "localhost,port" string, so each StandIn port
            // gets its own key.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Melretro\SQLChangeManager\" + repository))
            {
                key.SetValue("LoginType", 1);
                key.SetValue("username", UsefulFunctions.EncryptString(StandIn.Login, "Schema Manager"));
                key.SetValue("password", UsefulFunctions.EncryptString(password, "Schema Manager"));
                key.Flush();
            }
        }

        /// <summary>
        /// Every case expects exit code 1 together with its usage or error text.
        /// </summary>
        [Theory]
        [InlineData(new string[0], "How to Use the SQL change manager Command Line Interface")]
        [InlineData(new[] { "help" }, "How to Use the SQL change manager Command Line Interface")]
        [InlineData(new[] { "server" }, "The first parameter passed to the command line is invalid.")]
        [InlineData(new[] { "server", "plan", "later" }, "Valid options are 'Wait' and 'NoWait'")]
        [InlineData(new[] { "server", "plan", "wait", "more" }, "An incorrect number of parameters were passed to the command line.")]
        public void SSMCMD_ExplainsItsArguments(string[] args, string text)
        {
            string output;
            Assert.Equal(1, RunSSMCMD(out output, args));
            Assert.Contains(text, output);
        }

        [Fact]
        public void Service_StartsOnTheRepositoryAndSSMCMDRunsPlansThroughIt()
        {
            using (StandIn server = new StandIn())
            {
                // Removing any earlier login for this server makes the first run below meet the
                // "no login" case; passing false means a missing key does not throw.
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Software\Melretro\SQLChangeManager", true))
                    if (k != null) k.DeleteSubKeyTree(server.Server, false);

                TcpServerChannel channel;
                ExposedServiceRoutines service = server.HostService(out channel);
                try
                {
                    string error = "";
                    Assert.True(service.TestServiceConnectionIsValid(ref error));
                    Assert.Equal(server.Server, service.GetRepositoryPath(12));
                    Assert.False(service.IsLicenseValid());
                    // the registered-server refresh that StartUp begins builds the tree
                    for (int i = 0; i < 100 && service.GetRegisteredServerTree() == null; i++) System.Threading.Thread.Sleep(100);
                    // The loop above waits for up to about ten seconds (100 polls of 100 ms) for
                    // StartUp's refresh to build the tree.
                    Assert.NotNull(service.GetRegisteredServerTree());

                    string output;
                    // No repository login saved for this user: the security check fails.
                    Assert.Equal(-48, RunSSMCMD(out output, "localhost", "Nightly"));
                    Assert.Contains("Failed security check", output);

                    SaveUserLogin(server.Server, "wrong");
                    // The wrong password fails at the SQL login, yet it gives the same exit code
                    // as having no login at all.
                    Assert.Equal(-48, RunSSMCMD(out output, "localhost", "Nightly"));
                    Assert.Contains("Unable to connect to " + server.Server + ". Details: Login failed.", output);

                    // A sysadmin gets as far as the service, which refuses to run plans without a licence.
                    SaveUserLogin(server.Server, StandIn.Password);
                    Assert.Equal(-50, RunSSMCMD(out output, "localhost", "Nightly"));
                    Assert.Contains("Reason: License is out of compliance.", output);
                }
                finally
                {
                    // Stopping in finally frees port 8085 even when an assertion fails.
                    StandIn.StopService(service, channel);
                }

                string stopped;
                // With the channel unregistered nothing listens on localhost, so SSMCMD exits with
                // -2 instead.
                Assert.Equal(-2, RunSSMCMD(out stopped, "localhost", "Nightly"));
                Assert.Contains("Unable to connect to SQL change Manager server on localhost", stopped);
            }
        }
    }
}
