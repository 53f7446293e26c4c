using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Microsoft.Win32;
using Utility;
using Xunit;

namespace SchemaManager.Tests
{
    /// <summary>
    /// Starts the stand-in SQL Server (bin/SqlServer) on a free port with its own data folder.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string Login = "sa";
        public const string Password = "secret";
        public readonly int Port;
        public readonly string DataDir;
        private readonly Process m_process;

        public string Server { get { return "localhost," + Port; } }

        public StandIn()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "SchemaManager.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            ProcessStartInfo start = new ProcessStartInfo("dotnet",
                "\"" + Path.Combine(root, "bin", "SqlServer", "SqlServer.dll") + "\" --port " + Port + " --data \"" + DataDir
                + "\" --login " + Login + " --password " + Password);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            m_process = Process.Start(start);
            m_process.StandardOutput.ReadLine();
        }

        /// <summary>A schema manager on this server's repository, created as the service creates it.</summary>
        public SQLSchemaManager Repository()
        {
            SQLSchemaManager manager = new SQLSchemaManager();
            Assert.Equal(1, manager.ConnectAndCreateRepository(Server, Login, Password, true));
            return manager;
        }

        /// <summary>Runs T-SQL in a database of this server, as a user's own tool would.</summary>
        public void Execute(string database, string sql)
        {
            using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(
                "Data Source=" + Server + ";User ID=" + Login + ";Password=" + Password + ";Initial Catalog=" + database))
            {
                c.Open();
                new System.Data.SqlClient.SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A schema manager set up as the service sets it up: the repository, the registered-server
        /// tree (built once, with no refresh left running) and this server registered with its login.
        /// </summary>
        public SQLSchemaManager Service()
        {
            SQLSchemaManager manager = Repository();
            manager.StartRegisteredServerRefresh();
            while (manager.m_registeredServersTree == null) System.Threading.Thread.Sleep(20);
            manager.StopRegisteredServerRefresh();
            Assert.Equal(1, manager.RegisterServer(Server, "", false, Login, Password));
            return manager;
        }

        /// <summary>
        /// The service as mono-service runs it on this server's repository: the settings that
        /// InstallCLI writes, StartUp, and its routines served on TCP 8085.
        /// </summary>
        public ExposedServiceRoutines HostService(out TcpServerChannel channel)
        {
            const string machine = @"HKEY_LOCAL_MACHINE\Software\Melretro\SQLChangeManager";
            Registry.SetValue(machine, "RepositoryServer", Server);
            Registry.SetValue(machine, "RepositoryLoginType", 1);
            Registry.SetValue(machine, "RepositoryUserName", UsefulFunctions.EncryptString(Login, "Schema Manager"));
            Registry.SetValue(machine, "RepositoryPassword", UsefulFunctions.EncryptString(Password, "Schema Manager"));
            // the service's calls run under its Windows identity, as SSMService sets it up
            AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);
            ExposedServiceRoutines service = new ExposedServiceRoutines();
            service.StartUp();
            System.Collections.Hashtable props = new System.Collections.Hashtable();
            props["port"] = 8085;
            props["name"] = "service under test";
            channel = new TcpServerChannel(props, null);
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(service, "SQLSchemaManagerService");
            return service;
        }

        /// <summary>Stops the hosted service once the per-server refresh that a registration starts has read the repository.</summary>
        public static void StopService(ExposedServiceRoutines service, TcpServerChannel channel)
        {
            System.Threading.Thread.Sleep(1000);
            RemotingServices.Disconnect(service);
            ChannelServices.UnregisterChannel(channel);
            service.Disconnect();
        }

        public void Dispose()
        {
            try { m_process.Kill(); m_process.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
