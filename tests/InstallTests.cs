/*
 * Calls InstallCLI's non-public static Main through reflection with a server, a user name and a
 * password. It then reads back the machine registry values Main is expected to write: the server
 * as given, a login type of 1, and the user name and password stored encrypted so that
 * DecryptString gives them back.
 */
using System.Reflection;
using Microsoft.Win32;
using Utility;
using Xunit;

namespace SchemaManager.Tests
{
    /// <summary>
    /// xUnit runs tests in the Registry collection one at a time, so other tests that write this
    /// key never interleave with this one.
    /// </summary>
    [Collection("Registry")]
    public class InstallTests
    {
        private const string Key = @"HKEY_LOCAL_MACHINE\Software\Melretro\SQLChangeManager";

        private static void RunInstallCLI(params string[] args)
        {
            MethodInfo main = Assembly.Load("InstallCLI").GetType("InstallCLI.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void InstallCLI_WritesTheLoginThatTheServiceDecrypts()
        {
            RunInstallCLI("localhost,1433", "sa", "secret");

            Assert.Equal("localhost,1433", Registry.GetValue(Key, "RepositoryServer", null));
            Assert.Equal(1, Registry.GetValue(Key, "RepositoryLoginType", null));
            // ExposedServiceRoutines.StartUp decrypts the two values with this call and key.
            Assert.Equal("sa", UsefulFunctions.DecryptString((string)Registry.GetValue(Key, "RepositoryUserName", null), "Schema Manager"));
            Assert.Equal("secret", UsefulFunctions.DecryptString((string)Registry.GetValue(Key, "RepositoryPassword", null), "Schema Manager"));
            // Encryption must be deterministic, because encrypting the same password again has to
            // give exactly the stored value.
            Assert.Equal(Registry.GetValue(Key, "RepositoryPassword", null), UsefulFunctions.EncryptString("secret", "Schema Manager"));
        }
    }
}
