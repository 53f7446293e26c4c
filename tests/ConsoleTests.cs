using System.Collections.Generic;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using Microsoft.Win32;
using SSMConsole;
using SSMConsole.Console_Dialogs;
using Xunit;

namespace SchemaManager.Tests
{
    /// <summary>The console's start, as a new user meets it: service host, repository login, licence.</summary>
    [Collection("Registry")]
    public class ConsoleTests
    {
        private const string User = @"Software\Melretro\SQLChangeManager";

        private static IEnumerable<TextBox> TextBoxes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBox) yield return (TextBox)c;
                foreach (TextBox t in TextBoxes(c)) yield return t;
            }
        }

        [Fact]
        public void Console_AsksForTheServiceAndLoginThenTheLicenseAndClosesOnCancel()
        {
            using (StandIn server = new StandIn())
            {
                Registry.CurrentUser.DeleteSubKeyTree(User, false);
                TcpServerChannel channel;
                ExposedServiceRoutines service = server.HostService(out channel);
                List<string> seen = new List<string>();
                try
                {
                    // Answers each dialog as the user would: the service's host with the
                    // repository's login, then Cancel on the licence dialog.
                    Timer user = new Timer { Interval = 200 };
                    int ticks = 0;
                    user.Tick += (s, e) =>
                    {
                        // A dialog that never comes fails the test rather than hanging it.
                        if (++ticks > 150) Application.Exit();
                        foreach (Form f in Application.OpenForms)
                        {
                            if (seen.Contains(f.GetType().Name) || !f.Visible) continue;
                            if (f is ConnectToServiceDlg)
                            {
                                string[] answers = { "localhost", StandIn.Login, StandIn.Password };
                                int i = 0;
                                foreach (TextBox t in TextBoxes(f)) t.Text = answers[i++];
                                seen.Add(f.GetType().Name);
                                f.AcceptButton.PerformClick();
                                return;
                            }
                            if (f is EnterLicenseDlg)
                            {
                                seen.Add(f.GetType().Name);
                                f.CancelButton.PerformClick();
                                return;
                            }
                        }
                    };
                    user.Start();
                    SSMConsoleMainUI console = new SSMConsoleMainUI();
                    Application.Run(console);
                    user.Dispose();
                    Assert.True(console.IsDisposed);
                }
                finally
                {
                    StandIn.StopService(service, channel);
                }

                Assert.Equal(new[] { "ConnectToServiceDlg", "EnterLicenseDlg" }, seen);
                Assert.Equal("localhost", Registry.GetValue(@"HKEY_CURRENT_USER\" + User, "ServiceLocation", null));
                Assert.Equal(1, Registry.GetValue(@"HKEY_CURRENT_USER\" + User + @"\" + server.Server, "LoginType", null));
            }
        }
    }
}
