/*
 * Drives the console's windows through whole jobs as a user would and checks what each job leaves
 * in the repository, the registry and on screen. Every test body runs on one STA thread that
 * drains a blocking queue of actions, and OnUiThread posts a body there and rethrows its exception
 * on the test's thread. Drive runs a job while a WinForms timer offers the open forms to an answer
 * callback, which fills fields and presses buttons one step per tick until the job returns.
 * WithService gives each test a fresh StandIn server, the service hosted on a TCP remoting
 * channel, a connected context and, by default, the server registered. Afterwards the tests assert
 * on message box texts, the compare rows that were bound, and the plans, snapshots and settings
 * read back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;
using SSMConsole;
using SSMConsole.Compare_Dialogs;
using SSMConsole.Console_Dialogs;
using SSMConsole.Wizard_Dialogs;
using Xunit;

namespace SchemaManager.Tests
{
    /// <summary>The console as a user meets it: its start, and its server and database jobs, answered as a user would.</summary>
    [Collection("Registry")]
    public class ConsoleTests
    {
        /// <summary>
        /// Current-user registry key the console keeps its settings under: the first test deletes
        /// it so the console must ask for the service, then reads ServiceLocation and the server's
        /// LoginType back from it.
        /// </summary>
        private const string User = @"Software\Melretro\SQLChangeManager";

        /// <summary>
        /// Work queue of the single UI thread; nothing ever completes it, so the consumer waits for
        /// more work for as long as the process lives.
        /// </summary>
        private static readonly BlockingCollection<Action> s_uiWork = new BlockingCollection<Action>();

        /// <summary>Mono's WinForms keeps to the thread that first used it, so every test's windows live on one thread.</summary>
        static ConsoleTests()
        {
            // GetConsumingEnumerable blocks while the queue is empty and hands out actions in the
            // order they were added, so test bodies never overlap; IsBackground lets the process
            // exit with this thread still waiting.
            Thread ui = new Thread(() => { foreach (Action work in s_uiWork.GetConsumingEnumerable()) work(); }) { IsBackground = true };
            // WinForms expects its windows on a single-threaded apartment thread.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>
        /// Runs the body on the UI thread and blocks until it ends; a body already on that thread
        /// must not call this, as the one consumer would then wait on itself.
        /// </summary>
        private static void OnUiThread(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                // The catch and finally make sure done is set whatever the body throws, so Wait
                // always returns and an exception never ends the UI thread's loop.
                s_uiWork.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            // Capture keeps the original stack trace, so a failed assertion reports where it
            // failed on the UI thread rather than here.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Depth-first and pre-order: a control is yielded before its children, so First finds the
        /// outermost match that comes earliest in Controls order, and a T nested inside another T
        /// is found too.
        /// </summary>
        private static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in Find<T>(c)) yield return t;
            }
        }

        /// <summary>Clicks a button once the timer's tick is over, so the windows it opens get their ticks too.</summary>
        private static void Click(Form form, string text)
        {
            // Only visible buttons count, since a wizard keeps buttons of its other pages hidden;
            // First throws when no visible button has the text.
            Button button = Find<Button>(form).First(b => b.Text == text && b.Visible);
            // The form needs a window handle for BeginInvoke; the queued click runs after the
            // current tick handler has returned.
            form.BeginInvoke((Action)button.PerformClick);
        }

        /// <summary>
        /// Starts a job and answers each window it opens with the given answer, which returns true
        /// once it has handled that window; any other window that does not close within 30
        /// seconds ends the run, so a missing window fails the test rather than hanging it.
        /// </summary>
        private static void Drive(Action job, Func<Form, bool> answer)
        {
            // A WinForms timer ticks on the UI thread and only while a message loop runs there,
            // which is the modal dialog or Application.Run that the job starts; 150 ticks at 200
            // ms make the 30 seconds of the summary.
            Timer user = new Timer { Interval = 200 };
            // Counts ticks across the whole job; from tick 151 on, every tick closes all open
            // forms, including a test's own host window, so ShowDialog and Application.Run return
            // and the job ends.
            int ticks = 0;
            // A form whose answer returned true is never offered again; an answer that returns
            // false is called again on each tick, which is how a multi-page wizard is stepped one
            // page per tick.
            HashSet<Form> answered = new HashSet<Form>();
            user.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing a form changes
                // Application.OpenForms while it is being walked.
                if (++ticks > 150) foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                // Forms are offered from the end of OpenForms, so a message box opened over a
                // wizard is answered before the wizard; the return after the first true answer
                // handles at most one form per tick.
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    if (f.Visible && !answered.Contains(f) && answer(f)) { answered.Add(f); return; }
            };
            // Started before the job because the job itself blocks in a modal loop until the
            // answers close its windows.
            user.Start();
            // Disposing in finally stops the timer even when the job throws, so its ticks never
            // reach the next test's windows.
            try { job(); }
            finally { user.Dispose(); }
        }

        /// <summary>What a message box says: Mono's message box draws its text itself.</summary>
        private static string Said(Form box)
        {
            // GetField returns null when the form is no message box, and GetValue then throws, so
            // callers pass only message boxes here.
            return (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
        }

        /// <summary>Notes the compare screen's rows, once the compare that runs while it loads has bound its grid, and closes it.</summary>
        private static bool CompareRows(Form f, List<string> rows)
        {
            // Yields no table until the compare has bound its grid, and returns false then, so as
            // an answer it waits tick by tick for the rows.
            System.Data.DataTable table = f is CompareSyncUI ? Find<UltraGrid>(f).First().DataSource as System.Data.DataTable : null;
            if (table == null) return false;
            foreach (System.Data.DataRow r in table.Rows)
                rows.Add((mibeDex.ObjectSchema.ObjectRelation)Convert.ToInt32(r["Status"]) + " " + r["ObjectType"] + " " + r["SourceObjectName"] + " | " + r["TargetObjectName"]);
            // Closing is queued so the tick finishes first; returning true keeps the closing form
            // from being offered again.
            f.BeginInvoke((Action)f.Close);
            return true;
        }

        /// <summary>
        /// Shop holds Orders with id and note plus a view over it; tests that add ShopCopy give it
        /// an Orders with only id, so a compare reports Orders as different and the view as
        /// missing.
        /// </summary>
        private static void CreateShop(StandIn server)
        {
            server.Execute("master", "CREATE DATABASE Shop");
            server.Execute("Shop", "CREATE TABLE Orders (id int NOT NULL, note varchar(20) NULL)");
            server.Execute("Shop", "CREATE VIEW vOrders AS SELECT id FROM Orders");
        }

        /// <summary>Opens the first plan's details from the plans view, as the main window shows it, and answers what opens.</summary>
        private static void DetailsFromPlansView(SSMContext context, PlanTreeViewNodes kind, Func<Form, bool> answer)
        {
            // The plans view is hosted in a plain form with no owner, as the first argument is
            // null.
            SSMConsole.User_Controls.PlansUC plans = new SSMConsole.User_Controls.PlansUC(null, context) { Dock = DockStyle.Fill };
            Form window = new Form();
            window.Controls.Add(plans);
            window.Show();
            // LoadPlanView takes the node kind as its integer value.
            plans.LoadPlanView((int)kind);
            // The Details click is the job itself, so the dialog it opens runs while the timer
            // ticks; the filter keeps the host window from ever reaching the answer.
            Drive(() => Find<Button>(window).First(b => b.Text == "Details").PerformClick(), f => f != window && answer(f));
            // Lets clicks and closes that the answer queued with BeginInvoke run before the host
            // window goes.
            Application.DoEvents();
            window.Close();
        }

        /// <summary>
        /// Tests read the text typed into tbPlanName back as the plan's m_longName, so this edits
        /// the description and leaves the plan's short name unchanged.
        /// </summary>
        private static void EditDescriptionFromPlansView(SSMContext context, PlanTreeViewNodes kind, string description)
        {
            DetailsFromPlansView(context, kind, f =>
            {
                // Message boxes and other forms lack the box and are left unanswered; if one stays
                // open the 30-second limit closes it.
                TextBox name = Find<TextBox>(f).FirstOrDefault(t => t.Name == "tbPlanName");
                if (name == null) return false;
                name.Text = description;
                Click(f, "Ok");
                return true;
            });
        }

        /// <summary>Presses Ok in the first plan's details with a snapshot source and no label chosen; returns the warning, once the details stayed open to be cancelled.</summary>
        private static string OkWithoutSnapshotLabel(SSMContext context, PlanTreeViewNodes kind)
        {
            // Stays null until the message box appears; the answer leaves the details open until
            // it has been set.
            string warning = null;
            DetailsFromPlansView(context, kind, f =>
            {
                // A form without the radio button is the message box raised by Ok: its text is
                // kept and it is closed.
                RadioButton archived = Find<RadioButton>(f).FirstOrDefault(r => r.Name == "rbArchivedSchema");
                if (archived == null) { warning = Said(f); f.Close(); return true; }
                // First pass: choose the snapshot source with no label and press Ok; false keeps
                // the details on offer for the next tick.
                if (!archived.Checked) { archived.Checked = true; Click(f, "Ok"); return false; }
                // The source is chosen but the warning has not been raised yet, so wait.
                if (warning == null) return false;
                // Warning noted: Cancel closes the details, which ends the job.
                Click(f, "Cancel");
                return true;
            });
            // Null if the details closed without a message box being shown.
            return warning;
        }

        /// <summary>The console's context as SSMConsole_Load builds it, on the service hosted for the test.</summary>
        private static SSMContext Context(StandIn server)
        {
            // Fields are filled in the order SSMConsole_Load uses: the service location, the
            // remoting proxy, then the schema manager's repository connection.
            SSMContext context = new SSMContext();
            string message = "";
            context.m_servicePath = "localhost";
            // The ref message receives any error text from the connect; it is not checked here, as
            // the repository assertion below fails if the setup did not work.
            context.m_SSMService = SSMSupport.ConnectToService("localhost", ref message);
            context.m_schemaManager = new SQLSchemaManager();
            // 1 is the success code the schema manager returns; the repository lives on the
            // StandIn server under its login.
            Assert.Equal(1, context.m_schemaManager.ConnectAndCreateRepository(server.Server, StandIn.Login, StandIn.Password, false));
            return context;
        }

        /// <summary>
        /// Private instance members declared on the object's own runtime type, shared by Field and
        /// MainWindow.
        /// </summary>
        private const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

        private static T Field<T>(object owner, string name)
        {
            // GetField with these flags does not see private fields declared on a base class, and
            // a wrong name gives null, so GetValue then throws.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>The main window as SSMConsole_Load builds it after the licence check, on the test's context, not shown.</summary>
        private static SSMConsoleMainUI MainWindow(SSMContext context)
        {
            // The constructor alone does not set up the user controls; the reflection below puts
            // each in the private field the window reads.
            SSMConsoleMainUI console = new SSMConsoleMainUI();
            // Writes one private field of the window; a wrong field name makes GetField return
            // null and SetValue throw.
            Action<string, object> set = (name, value) => typeof(SSMConsoleMainUI).GetField(name, Private).SetValue(console, value);
            set("m_context", context);
            set("m_serverUC", new SSMConsole.User_Controls.ServerUC(console, context));
            set("m_databaseUC", new SSMConsole.User_Controls.DatabaseUC(console, context));
            set("m_managementPlansUC", new SSMConsole.User_Controls.PlansUC(console, context));
            set("m_homePage", new SSMConsole.User_Controls.HomePageUC(console, context));
            // Called after every field is set, to fill tvServerGroups from the test's context.
            typeof(SSMConsoleMainUI).GetMethod("LoadServerTreeView", Private).Invoke(console, null);
            return console;
        }

        /// <summary>
        /// Runs a console job on the UI thread against a stand-in server prepared for it, with the
        /// service hosted for the test and, unless told otherwise, the server registered.
        /// </summary>
        private static void WithService(Action<StandIn> prepare, Action<StandIn, SSMContext> job, bool register = true)
        {
            // Server, service and every window of the job live on the UI thread, so dialogs the
            // job opens belong to the same thread as Drive's timer.
            OnUiThread(() =>
            {
                // Disposed only after the finally below has stopped the service.
                using (StandIn server = new StandIn())
                {
                    if (prepare != null) prepare(server);
                    TcpServerChannel channel;
                    // The channel comes back through the out parameter because StopService needs
                    // both it and the service object.
                    ExposedServiceRoutines service = server.HostService(out channel);
                    try
                    {
                        SSMContext context = Context(server);
                        if (register)
                        {
                            // Registers with an empty second argument and the StandIn login; 1
                            // means success.
                            Assert.Equal(1, context.m_SSMService.RegisterServer(server.Server, "", false, StandIn.Login, StandIn.Password));
                            // the service lists the server's databases once its refresh has reached it
                            for (int i = 0; i < 100 && !(context.m_SSMService.GetRegisteredServerTree() ?? new List<ServerNameIndex>())
                                .Any(s => s.IsAvailable() && s.m_databases.Count > 0); i++)
                                Thread.Sleep(100);
                        }
                        // Runs with the server already prepared and, when register is set, already
                        // listed with its databases.
                        job(server, context);
                    }
                    finally
                    {
                        // Stopping the service in finally keeps a failing job from leaving the
                        // service and its channel behind for the next test.
                        StandIn.StopService(service, channel);
                    }
                }
            });
        }

        /// <summary>
        /// The console's start as a user meets it: first launch asks for the service, then the
        /// licence, and Cancel there ends the application.
        /// </summary>
        [Fact]
        public void Console_AsksForTheServiceAndLoginThenTheLicenseAndClosesOnCancel()
        {
            OnUiThread(() =>
            {
                using (StandIn server = new StandIn())
                {
                    // With the key gone the console has no saved service location and must show
                    // ConnectToServiceDlg.
                    Registry.CurrentUser.DeleteSubKeyTree(User, false);
                    TcpServerChannel channel;
                    ExposedServiceRoutines service = server.HostService(out channel);
                    List<string> seen = new List<string>();
                    SSMConsoleMainUI console = new SSMConsoleMainUI();
                    try
                    {
                        // The service's host with the repository's login, then Cancel on the licence dialog.
                        Drive(() => Application.Run(console), f =>
                        {
                            if (f is ConnectToServiceDlg)
                            {
                                string[] answers = { "localhost", StandIn.Login, StandIn.Password };
                                int i = 0;
                                // Fills the dialog's text boxes in Find order as host, login and
                                // password; a fourth text box would run past the array and throw.
                                foreach (TextBox t in Find<TextBox>(f)) t.Text = answers[i++];
                                f.AcceptButton.PerformClick();
                            }
                            else if (f is EnterLicenseDlg) f.CancelButton.PerformClick();
                            else return false;
                            seen.Add(f.GetType().Name);
                            return true;
                        });
                        // Disposed shows that Cancel at the licence closed the main window rather
                        // than leaving it hidden.
                        Assert.True(console.IsDisposed);
                    }
                    finally
                    {
                        StandIn.StopService(service, channel);
                    }

                    Assert.Equal(new[] { "ConnectToServiceDlg", "EnterLicenseDlg" }, seen);
                    // The service host answered in the dialog was stored under the key deleted
                    // above.
                    Assert.Equal("localhost", Registry.GetValue(@"HKEY_CURRENT_USER\" + User, "ServiceLocation", null));
                    // The repository's server gets its own subkey holding LoginType, read here as
                    // 1.
                    Assert.Equal(1, Registry.GetValue(@"HKEY_CURRENT_USER\" + User + @"\" + server.Server, "LoginType", null));

                    // With the service gone, each test of the connection offers a reconnect, also after one was cancelled.
                    string report = "";
                    // The service was stopped above, so this context points at a host with nothing
                    // serving.
                    SSMContext context = new SSMContext { m_servicePath = "localhost", m_SSMService = SSMSupport.ConnectToService("localhost", ref report) };
                    int offered = 0;
                    // Both calls run in one job; each must show its own ReconnectDlg, which the
                    // count below checks.
                    Drive(() => { Assert.False(context.TestAndReconnect()); Assert.False(context.TestAndReconnect()); }, f =>
                    {
                        if (!(f is ReconnectDlg)) return false;
                        offered++;
                        // Cancel makes that TestAndReconnect return false, which the job asserts.
                        f.CancelButton.PerformClick();
                        return true;
                    });
                    Assert.Equal(2, offered);
                }
            });
        }

        /// <summary>
        /// Register Server wizard: an empty name and a wrong password are refused with a message
        /// before the server is registered; register is false so the wizard does the registering.
        /// </summary>
        [Fact]
        public void RegisterServerWizard_RegistersTheServerAfterCheckingItsNameAndLogin()
        {
            WithService(null, (server, context) =>
            {
                List<string> said = new List<string>();
                // Starts wrong and becomes the real password once typed, so the first Finish fails
                // and the second succeeds.
                string password = "wrong";
                DialogResult result = DialogResult.None;
                Drive(() => result = SSMSupport.RunRegisterServerWizard(context), f =>
                {
                    if (!(f is RegisterServerWizard))
                    {
                        // a message box: note what it says and close it
                        said.Add(Said(f));
                        f.Close();
                        return true;
                    }
                    // first an empty server name, then a wrong password, then the right one
                    TextBox[] boxes = Find<TextBox>(f).Where(t => t.Visible).ToArray();
                    // No visible check box means the server-name page. Before any message the name
                    // stays empty, so Next raises "Enter the name of the server."; after it the
                    // server is filled in.
                    if (!Find<CheckBox>(f).Any(c => c.Visible))
                    {
                        if (said.Count > 0) boxes[0].Text = server.Server;
                        Click(f, "Next >");
                        return false;
                    }
                    // Login page: StandIn's login with the password of this pass, then Finish;
                    // false keeps the wizard on offer until it closes.
                    boxes[0].Text = StandIn.Login;
                    boxes[1].Text = password;
                    password = StandIn.Password;
                    Click(f, "Finish");
                    return false;
                });
                Assert.Equal(DialogResult.OK, result);
                // said[0] comes from the empty name and said[1] from the wrong password, in the
                // order they were raised.
                Assert.Contains("Enter the name of the server.", said[0]);
                Assert.Contains("Unable to connect to " + server.Server + " with this login.", said[1]);
                // Both sides are upper-cased, so the check does not depend on the case of the
                // registered name.
                Assert.Contains(server.Server.ToUpper(), SSMSupport.GetRegisteredServersList(context).Select(s => s.ToUpper()));
            }, false);
        }

        /// <summary>
        /// A database dropped onto another is compared with the default settings, and synchronizing
        /// writes a script of only the checked rows.
        /// </summary>
        [Fact]
        public void DraggingOneDatabaseOntoAnother_ComparesThemWithTheDefaults()
        {
            WithService(server =>
            {
                CreateShop(server);
                server.Execute("master", "CREATE DATABASE ShopCopy");
                server.Execute("ShopCopy", "CREATE TABLE Orders (id int NOT NULL)");
                server.Execute("ShopCopy", "CREATE TABLE Products (id int NOT NULL)");
            }, (server, context) =>
            {
                // the drop adds each database as managed, as SSMConsoleMainUI does for an unmanaged node
                int source = 0, target = 0;
                // With true the call adds each database as managed and returns its index through
                // the ref argument.
                Assert.Equal(1, context.m_schemaManager.AddSearchManagedDatabase(server.Server, "Shop", true, ref source));
                Assert.Equal(1, context.m_schemaManager.AddSearchManagedDatabase(server.Server, "ShopCopy", true, ref target));
                List<string> rows = new List<string>();
                Form compare = null;
                string script = null;
                // The compare screen opens first and the script form after Run Synchronization, so
                // the script branch handles the compare's rows last.
                Drive(() => SSMSupport.RunAdhocCompareWithDefaults(context, source, target), f =>
                {
                    if (f is SyncScriptForm)
                    {
                        // The script is read from the editor control by name, whatever its type.
                        script = Find<Control>(f).First(c => c.Name == "syntaxEditScript").Text;
                        f.BeginInvoke((Action)f.Close);
                        // Records the saved compare form's rows and closes it; its result tells
                        // Drive whether that worked.
                        return CompareRows(compare, rows);
                    }
                    // Waits, returning false, until the grid of the compare screen is bound to a
                    // table.
                    System.Data.DataTable table = f is CompareSyncUI ? Find<UltraGrid>(f).First().DataSource as System.Data.DataTable : null;
                    if (table == null) return false;
                    // Products is left unchecked, then Run Synchronization writes the script of the checked rows
                    compare = f;
                    // Products exists only in ShopCopy; clearing its Include flag leaves it out of
                    // the script, which the DoesNotContain below checks.
                    table.Rows.Cast<System.Data.DataRow>().First(r => (string)r["TargetObjectName"] == "dbo.Products")["Include"] = false;
                    // The synchronize control is a private field whose type is not a Button, so
                    // its click is raised through its public RaiseClick method.
                    object run = typeof(CompareSyncUI).GetField("bnRunSynchronization", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                    // Queued so this tick returns before the synchronization opens the script
                    // form.
                    f.BeginInvoke((Action)(() => run.GetType().GetMethod("RaiseClick").Invoke(run, null)));
                    return true;
                });
                Assert.Contains("ObjectRelation_Different Table dbo.Orders | dbo.Orders", rows);
                Assert.Contains("ObjectRelation_Missing View dbo.vOrders | ", rows);
                // The column note exists only in Shop's Orders, so the script adds it to
                // ShopCopy's Orders.
                Assert.Contains("ALTER TABLE [dbo].[Orders] ADD [note] varchar(20) NULL", script);
                Assert.Contains("CREATE VIEW vOrders", script);
                Assert.DoesNotContain("Products", script);

                // Change source/target with a saved schema that is gone: OK says so and the dialog stays open
                CompareParameters settings = new CompareParameters(context);
                settings.m_source.m_sourceType = SQLSourceType.SM_ARCHIVED_SCHEMA;
                settings.m_source.m_fullServerName = server.Server;
                settings.m_source.m_databaseName = "Shop";
                settings.m_target.m_sourceType = SQLSourceType.SM_LIVE_DB;
                PickDatabasesDlg pick = new PickDatabasesDlg(context) { m_compareSettings = settings };
                string refused = null;
                DialogResult picked = DialogResult.None;
                // First tick: OK on the dialog, which refuses with a message box; next the box is
                // noted and closed; then Cancel on the dialog, after which it is answered for
                // good.
                Drive(() => picked = pick.ShowDialog(), f =>
                {
                    if (f != pick) { refused = Said(f); f.Close(); return true; }
                    Click(f, refused == null ? "OK" : "Cancel");
                    return refused != null;
                });
                Assert.Equal("Select a snapshot label for each saved schema.", refused);
                // Cancel is the result, showing OK did not close the dialog.
                Assert.Equal(DialogResult.Cancel, picked);
            });
        }

        /// <summary>
        /// Ad-hoc compare wizard: picking the source database as the target is refused, then Shop
        /// against ShopCopy is compared and saved as plan ShopSync.
        /// </summary>
        [Fact]
        public void AdhocCompareWizard_RefusesTheSameDatabaseTwiceThenComparesAndSavesThePlan()
        {
            WithService(server =>
            {
                CreateShop(server);
                server.Execute("master", "CREATE DATABASE ShopCopy");
                server.Execute("ShopCopy", "CREATE TABLE Orders (id int NOT NULL)");
            }, (server, context) =>
            {
                List<string> said = new List<string>(), rows = new List<string>();
                Drive(() => SSMSupport.RunAdhocCompareWizard(context, server.Server.ToUpper(), "Shop"), f =>
                {
                    // The compare screen the wizard opens at its end is recorded and closed first.
                    if (CompareRows(f, rows)) return true;
                    Form wizard = Application.OpenForms.OfType<SSMConsole.Wizard_Pages.AdhocCompare>().FirstOrDefault();
                    // Forms other than the wizard are ignored until it is open, and a compare
                    // screen that has not bound its grid yet waits.
                    if (wizard == null || f is CompareSyncUI) return false;
                    // Any other form open beside the wizard is the refusal message box.
                    if (f != wizard)
                    {
                        // the refusal: the target becomes the other database
                        said.Add(Said(f));
                        f.Close();
                        return true;
                    }
                    ComboBox target = Find<ComboBox>(f).First(c => c.Name == "comboDB2RunningDatabase");
                    if (target.Visible)
                        target.SelectedItem = target.Items.Cast<object>().First(i => i.ToString() == (said.Count == 0 ? "Shop" : "ShopCopy"));
                    CheckBox plan = Find<CheckBox>(f).First(c => c.Name == "cbCreateSyncPlan");
                    // Ticked once, when the page shows it, with the plan name the assertions load.
                    if (plan.Visible && !plan.Checked)
                    {
                        plan.Checked = true;
                        Find<TextBox>(f).First(t => t.Name == "tbPlanName").Text = "ShopSync";
                    }
                    // Next while there is another page, otherwise Finish; false keeps the wizard
                    // on offer until it closes.
                    Click(f, Find<Button>(f).First(b => b.Text == "Next >").Enabled ? "Next >" : "Finish");
                    return false;
                });
                // Single requires exactly one refusal.
                Assert.Contains("Source and target cannot be the same.", said.Single());
                Assert.Contains("ObjectRelation_Different Table dbo.Orders | dbo.Orders", rows);
                MaintenancePlan loaded = null;
                Assert.Equal(1, context.m_schemaManager.LoadPlan("ShopSync", ref loaded));
                Assert.Equal("Shop", loaded.m_source.m_databaseName);
                Assert.Equal("ShopCopy", loaded.m_targetDatabases.Single().m_databaseName);
            });
        }

        /// <summary>
        /// Roll-out wizard: Finish from a saved schema, when none is saved, is refused; then the
        /// live database is rolled out now into a new database ShopNew and compared with Shop.
        /// </summary>
        [Fact]
        public void RollOutWizard_RunNowCreatesTheNewDatabaseAndComparesItWithTheSource()
        {
            WithService(CreateShop, (server, context) =>
            {
                List<string> rows = new List<string>();
                // asked makes the create-database button be pressed only once; fromSnapshot marks
                // that the refused first Finish was tried.
                bool asked = false, fromSnapshot = false;
                string refused = null;
                Drive(() => SSMSupport.RunRollOutWizard(context, server.Server.ToUpper(), "Shop"), f =>
                {
                    if (CompareRows(f, rows)) return true;
                    // The dialog opened by the create-database button asks for the new database's
                    // name.
                    if (f is AddStringDlg)
                    {
                        Find<TextBox>(f).First().Text = "ShopNew";
                        Click(f, "OK");
                        return true;
                    }
                    // The message box is found by its type name, as no public type is used for it
                    // here.
                    if (f.GetType().Name == "MessageBoxForm") { refused = Said(f); f.Close(); return true; }
                    if (!(f is RollOutWizard)) return false;
                    // first Finish from a snapshot while none is saved: refused, then from the live database
                    if (!fromSnapshot) { fromSnapshot = true; Find<RadioButton>(f).First(r => r.Name == "rbArchivedSchema").Checked = true; Click(f, "Finish"); return false; }
                    // Waits until the refusal has been noted and closed before switching to the
                    // live source.
                    if (refused == null) return false;
                    Find<RadioButton>(f).First(r => r.Name == "rbRunningServer").Checked = true;
                    // Run now on and plan creation off, so Finish rolls out immediately and no
                    // plan is saved.
                    Find<CheckBox>(f).First(c => c.Name == "cbRunNow").Checked = true;
                    Find<CheckBox>(f).First(c => c.Name == "cbCreatePlan").Checked = false;
                    Button create = Find<Button>(f).First(b => b.Name == "bnCreateDatabase");
                    // Create button pressed once, through BeginInvoke so its name dialog opens
                    // after this tick.
                    if (create.Visible && !asked)
                    {
                        asked = true;
                        f.BeginInvoke((Action)create.PerformClick);
                    }
                    else if (!create.Visible || Find<ListBox>(f).First(l => l.Name == "lbTargetDatabases").Items.Count > 0)
                        Click(f, Find<Button>(f).First(b => b.Text == "Next >").Enabled ? "Next >" : "Finish");
                    return false;
                });
                Assert.Equal("Invalid source database. Please try again.", refused);
                // A query in ShopNew is the check that the roll-out created the database.
                server.Execute("ShopNew", "SELECT 1");
                // ShopNew starts empty, so each of Shop's objects shows as missing from it.
                Assert.Contains("ObjectRelation_Missing Table dbo.Orders | ", rows);
                Assert.Contains("ObjectRelation_Missing View dbo.vOrders | ", rows);
            });
        }

        /// <summary>
        /// Repair wizard: after a snapshot and a dropped view, Finish opens the compare titled for
        /// restoring, with the view missing from the live database.
        /// </summary>
        [Fact]
        public void RestoreObjectsWizard_OpensTheCompareInRepairModeWithTheDroppedObject()
        {
            WithService(CreateShop, (server, context) =>
            {
                // The snapshot keeps vOrders before the view is dropped.
                Assert.Equal(1, context.m_SSMService.SnapshotSchema(server.Server, "", "Shop", "Before the drop"));
                server.Execute("Shop", "DROP VIEW vOrders");
                List<string> rows = new List<string>();
                string title = null;
                Drive(() => SSMSupport.RunRepairWizard(context, server.Server.ToUpper(), "Shop"), f =>
                {
                    // The title is read before CompareRows can close the form.
                    if (f is CompareSyncUI) title = f.Text;
                    if (CompareRows(f, rows)) return true;
                    if (!(f is RestoreObjectsWizard)) return false;
                    Click(f, "Finish");
                    return true;
                });
                Assert.Equal("Restore Schema Objects", title);
                Assert.Contains("ObjectRelation_Missing View dbo.vOrders | ", rows);
            });
        }

        /// <summary>
        /// Schema browser: the saved schema's object kinds are listed with their counts, and
        /// choosing a kind lists each object's name and script.
        /// </summary>
        [Fact]
        public void SchemaBrowser_ListsTheSavedSchemasObjectKindsWithCountsAndEachObjectsScript()
        {
            WithService(CreateShop, (server, context) =>
            {
                int saved = 0;
                Assert.Equal(1, context.m_SSMService.SnapshotSchema(server.Server, "", "Shop", "Release 1"));
                // The saved schema is looked up by server, database and label; its index comes
                // back through the ref argument.
                Assert.Equal(1, context.m_schemaManager.LookupSchemaMapIndex(server.Server, "Shop", "Release 1", ref saved));
                List<string> kinds = new List<string>(), views = new List<string>();
                Drive(() => SSMSupport.BrowseSavedSchema(context, saved), f =>
                {
                    if (!(f is SchemaBrowserDlg)) return false;
                    TreeView tree = Find<TreeView>(f).First();
                    // The kinds are the children of the tree's first root node, written as the
                    // kind and a count in parentheses.
                    kinds.AddRange(tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // Choosing the View node fills the list box with that kind's objects.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("View"));
                    // Each item pairs an object's name with its script.
                    views.AddRange(Find<ListBox>(f).First().Items.Cast<TwoStrings>().Select(o => o.m_str1 + ": " + o.m_str2));
                    f.BeginInvoke((Action)f.Close);
                    return true;
                });
                Assert.Contains("Table (1)", kinds);
                Assert.Contains("View (1)", kinds);
                Assert.Contains("vOrders: CREATE VIEW vOrders AS SELECT id FROM Orders", views.Single());
            });
        }

        /// <summary>
        /// Reports: each report is run and its table's columns must match the fields its embedded
        /// definition names.
        /// </summary>
        [Fact]
        public void Reports_EachRunsIntoTheTableOfTheDataSetItsDefinitionNames()
        {
            WithService(CreateShop, (server, context) =>
            {
                // A snapshot labelled Release 1 gives the version history report a row.
                Assert.Equal(1, context.m_SSMService.SnapshotSchema(server.Server, "", "Shop", "Release 1"));
                // The saved monitoring plan gives the Management Plans report a row.
                MaintenancePlan plan = PlanTests.NewPlan<MonitoringPlan>(server, "Watch", SQLPlanType.SM_MONITORING, SQLSourceType.SM_SELF, "Shop");
                Assert.Equal(1, context.m_schemaManager.SavePlan(ref plan));
                Dictionary<string, string> shown = new Dictionary<string, string>();
                // Hosted in a plain form with no owner.
                SSMConsole.User_Controls.ReportsUC reports = new SSMConsole.User_Controls.ReportsUC(null, context);
                Form window = new Form();
                window.Controls.Add(reports);
                window.Show();
                foreach (SSMConsole.User_Controls.ReportInstance report in reports.GetReportsList())
                {
                    // as choosing it in the reports tree does
                    reports.ReportChanged(report);
                    Find<Button>(report.m_reportInstanceUC).First(b => b.Text == "Run Report").PerformClick();
                    Microsoft.Reporting.WinForms.ReportViewer viewer = Find<Microsoft.Reporting.WinForms.ReportViewer>(report.m_reportInstanceUC).Single();
                    System.Xml.Linq.XDocument rdl;
                    // The definition is the resource the viewer names, read from the assembly that
                    // holds SSMContext.
                    using (System.IO.Stream definition = typeof(SSMContext).Assembly.GetManifestResourceStream(viewer.LocalReport.ReportEmbeddedResource))
                        rdl = System.Xml.Linq.XDocument.Load(definition);
                    DataGridView table = Find<DataGridView>(viewer).Single();
                    // Every DataField element of the definition must be a column of the viewer's
                    // one DataGridView, in order; both lists start with the report's name so a
                    // failure shows which report it was.
                    Assert.Equal(rdl.Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).Prepend(report.m_reportName),
                        table.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).Prepend(report.m_reportName));
                    // Each report's rows, as formatted cell values joined by spaces and rows
                    // joined by " | ", kept by report name.
                    shown[report.m_reportName] = string.Join(" | ", table.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))));
                }
                window.Close();
                // Seven distinct report names must have run.
                Assert.Equal(7, shown.Count);
                Assert.Contains("Release 1", shown.Single(r => r.Key.Contains("Version History")).Value);
                Assert.Contains("Watch", shown.Single(r => r.Key == "Management Plans").Value);
            });
        }

        /// <summary>
        /// SMTP settings: a port that is not a number is refused with a message, then the settings
        /// saved on OK are read back.
        /// </summary>
        [Fact]
        public void ConfigureSMTP_RefusesAPortThatIsNotANumberThenSavesWhatIsReadBack()
        {
            WithService(null, (server, context) =>
            {
                AlertConfiguration config = new AlertConfiguration();
                // Current settings are loaded first so the dialog starts from them.
                context.m_schemaManager.GetAlertConfiguation(ref config);
                List<string> said = new List<string>();
                string port = "2x5";
                // The settings are saved only when the dialog closes with OK.
                Drive(() =>
                {
                    if (new ConfigureSMTPDlg(context, ref config).ShowDialog() == DialogResult.OK)
                        context.m_schemaManager.SetAlertConfiguation(config);
                }, f =>
                {
                    if (!(f is ConfigureSMTPDlg))
                    {
                        said.Add(Said(f));
                        f.Close();
                        return true;
                    }
                    // Text boxes by position in Find order: 0 is the server, 1 the port, 4 the
                    // sender's address.
                    TextBox[] boxes = Find<TextBox>(f).ToArray();
                    boxes[0].Text = "mail.example.com";
                    // The first OK uses "2x5" and is refused; the variable then becomes "2525" for
                    // the second.
                    boxes[1].Text = port;
                    boxes[4].Text = "alerts@example.com";
                    port = "2525";
                    Click(f, "OK");
                    return false;
                });
                // Exactly one message, from the refused port.
                Assert.Equal(new[] { "The SMTP port must be a number from 1 to 65535." }, said);
                AlertConfiguration saved = new AlertConfiguration();
                context.m_schemaManager.GetAlertConfiguation(ref saved);
                Assert.Equal("mail.example.com", saved.m_SMTPServer);
                // The port is read back as a number.
                Assert.Equal(2525, saved.m_SMTPPort);
                Assert.Equal("alerts@example.com", saved.m_sendFromEmail);
            }, false);
        }

        /// <summary>
        /// Tools: the registered tools with a path are listed and launching one runs its program.
        /// </summary>
        [Fact]
        public void Tools_TheRegisteredOnesAreListedAndLaunched()
        {
            const string products = @"SOFTWARE\Melretro\RegisteredProducts";
            // The marker file exists only once the launched script has run.
            string marker = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The script touches the marker path, and chmod makes it runnable.
            System.IO.File.WriteAllText(marker + ".sh", "#!/bin/sh\ntouch " + marker + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + marker + ".sh").WaitForExit();
            // Marker has a name and a path; Uninstalled has only a name and must not be listed.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + products + @"\Marker", "Name", "Marker Tool");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + products + @"\Marker", "Path", marker + ".sh");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + products + @"\Uninstalled", "Name", "No Path");
            try
            {
                // Only the entry with a path is listed, by its Name value.
                List<Utility.RegisteredTool> tools = Utility.ToolFinder.GetRegisteredTools(products);
                Assert.Equal(new[] { "Marker Tool" }, tools.Select(t => t.Name));
                tools[0].Launch();
                // Polls up to 50 × 100 ms = 5 seconds for the launched script to create the
                // marker.
                for (int i = 0; i < 50 && !System.IO.File.Exists(marker); i++) Thread.Sleep(100);
                Assert.True(System.IO.File.Exists(marker));
            }
            finally
            {
                // Both registry entries are removed whatever the outcome, with false so a missing
                // key is not an error.
                Registry.LocalMachine.DeleteSubKeyTree(products + @"\Marker", false);
                Registry.LocalMachine.DeleteSubKeyTree(products + @"\Uninstalled", false);
            }
        }

        /// <summary>
        /// Quick start: servers are registered from a ';'-separated list, unreachable ones are
        /// listed, and a monitoring plan is saved over the reachable server's databases; register
        /// is false so the wizard registers the server.
        /// </summary>
        [Fact]
        public void QuickStart_RegistersTheServersCreatesTheMonitoringPlanAndListsTheOnesItCannotReach()
        {
            WithService(CreateShop, (server, context) =>
            {
                List<string> failures = new List<string>();
                bool asked = false;
                Drive(() => new SSMConsole.Wizard_Pages.QuickStartWizard(context).ShowDialog(), f =>
                {
                    if (f is BulkServerListDlg)
                    {
                        TextBox[] boxes = Find<TextBox>(f).ToArray();
                        // The StandIn server plus a host that cannot be reached, in one
                        // ';'-separated list.
                        boxes[0].Text = server.Server + ";nosuchhost";
                        boxes[1].Text = StandIn.Login;
                        boxes[2].Text = StandIn.Password;
                        Click(f, "OK");
                        return true;
                    }
                    // The dialog listing the servers that could not be reached.
                    if (f is SSMConsole.Wizard_Dialogs.DisplayListDlg)
                    {
                        failures.AddRange(Find<ListBox>(f).Single().Items.Cast<string>());
                        Click(f, "OK");
                        return true;
                    }
                    if (!(f is SSMConsole.Wizard_Pages.QuickStartWizard)) return false;
                    Button add = Find<Button>(f).First(b => b.Name == "bnAddServer");
                    ListBox servers = Find<ListBox>(f).First(l => l.Name == "lbServers");
                    // Cleared on every tick so no ad-hoc compare follows the wizard.
                    Find<CheckBox>(f).First(c => c.Name == "cbLaunchAdhocCompare").Checked = false;
                    // The add button is pressed once, through BeginInvoke so its dialog opens
                    // after this tick.
                    if (add.Visible && !asked)
                    {
                        asked = true;
                        f.BeginInvoke((Action)add.PerformClick);
                    }
                    else if (!add.Visible || servers.Items.Count > 0)
                        Click(f, Find<Button>(f).First(b => b.Text == "Next >").Enabled ? "Next >" : "Finish");
                    return false;
                });
                // The unreachable host is listed upper-cased, and it is the only one.
                Assert.Equal(new[] { "NOSUCHHOST" }, failures);
                MaintenancePlan plan = null;
                // The plan's name is one the wizard chooses.
                Assert.Equal(1, context.m_schemaManager.LoadPlan("QuickStartMonitoringPlan", ref plan));
                Assert.Equal(SQLPlanType.SM_MONITORING, plan.m_planType);
                Assert.Contains(plan.m_targetDatabases, t => t.m_databaseName == "Shop");
            }, false);
        }

        /// <summary>
        /// Capture-snapshot wizard: capturing now with a label and a plan saves the snapshot and a
        /// version-control plan.
        /// </summary>
        [Fact]
        public void CaptureSnapshotWizard_CapturesNowWithTheLabelAndSavesThePlan()
        {
            // Shop here has only Orders.
            WithService(server => { server.Execute("master", "CREATE DATABASE Shop"); server.Execute("Shop", "CREATE TABLE Orders (id int NOT NULL)"); }, (server, context) =>
            {
                bool saved = false;
                Drive(() => saved = SSMSupport.RunCaptureSchemaWizard(context, server.Server.ToUpper(), "Shop"), f =>
                {
                    if (!(f is CaptureSchemasToRepositoryWizard)) return false;
                    CheckBox plan = Find<CheckBox>(f).First(c => c.Name == "cbCreatePlan");
                    // Ticked once with the label and the plan's short name; false without a click,
                    // so Next is pressed on a later tick.
                    if (plan.Visible && !plan.Checked)
                    {
                        plan.Checked = true;
                        Find<TextBox>(f).First(t => t.Name == "tbSchemaLabel").Text = "Before release";
                        Find<TextBox>(f).First(t => t.Name == "tbShortName").Text = "Nightly";
                        return false;
                    }
                    Button next = Find<Button>(f).First(b => b.Text == "Next >");
                    Click(f, next.Enabled ? "Next >" : "Finish");
                    return false;
                });
                Assert.True(saved);
                MaintenancePlan loaded = null;
                Assert.Equal(1, context.m_schemaManager.LoadPlan("Nightly", ref loaded));
                Assert.Equal(SQLPlanType.SM_VERSION_CONTROL, loaded.m_planType);
                int managed = 0;
                // With false the call looks up the managed database's index.
                Assert.Equal(1, context.m_schemaManager.AddSearchManagedDatabase(server.Server, "Shop", false, ref managed));
                // Saved schemas of that database, logged as coming from the UI.
                System.Data.DataTable history = context.m_schemaManager.EnumSavedSchema(SQLEventSourceClass.SM_EVENTCLASS_UI, managed).Tables[0];
                Assert.Equal(new[] { "Before release" }, history.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Label"]));
                // the database view lists the ad-hoc row, then the new plan with its kind and role
                System.Data.DataTable plans = new DatabaseDataViews(context).EnumPlanLastExecutionByManagedDatabase(managed);
                Assert.Equal(new[] { "Ad-Hoc Synchronization", "Nightly Version Control Target" },
                    plans.Rows.Cast<System.Data.DataRow>().Select(r => (r["PlanName"] + " " + r["PlanType"] + " " + r["PlanRole"]).Trim()));
            });
        }

        /// <summary>
        /// Monitor-compliance wizard: a blank plan name shows a warning, then the monitoring plan
        /// is saved.
        /// </summary>
        [Fact]
        public void MonitorComplianceWizard_RefusesABlankNameThenSavesTheMonitoringPlan()
        {
            WithService(server => { server.Execute("master", "CREATE DATABASE Shop"); }, (server, context) =>
            {
                List<string> warnings = new List<string>();
                Drive(() => SSMSupport.RunMonitorComplianceWizard(context, server.Server.ToUpper(), "Shop"), f =>
                {
                    if (!(f is MonitorComplianceWizard)) return false;
                    TextBox name = Find<TextBox>(f).First(t => t.Name == "tbShortName");
                    Button next = Find<Button>(f).First(b => b.Text == "Next >");
                    if (name.Visible && name.Text.Length == 0)
                    {
                        // Prefixes "Next " when Next is enabled, so the bare warning expected
                        // below also shows Next was disabled while the name was blank.
                        warnings.Add((next.Enabled ? "Next " : "") + Find<Label>(f).First(l => l.Name == "lbWarning").Text);
                        // The name is filled; false leaves the next tick to press Next or Finish.
                        name.Text = "Watch";
                        return false;
                    }
                    Click(f, next.Enabled ? "Next >" : "Finish");
                    return false;
                });
                Assert.Equal(new[] { "Blank Plan names are not allowed" }, warnings);
                MaintenancePlan loaded = null;
                Assert.Equal(1, context.m_schemaManager.LoadPlan("Watch", ref loaded));
                Assert.Equal(SQLPlanType.SM_MONITORING, loaded.m_planType);
            });
        }

        /// <summary>
        /// Change server login: a password that cannot connect is refused with a message, one that
        /// can is kept.
        /// </summary>
        [Fact]
        public void ChangeServerLogin_RefusesALoginThatCannotConnectAndKeepsOneThatCan()
        {
            WithService(null, (server, context) =>
            {
                // as the server node's menu does it: the first server registered has index 1
                SQLServerInfo info = context.m_schemaManager.GetServerInfo(1, 1);
                // The dialog gets the server's full name and its info, as the server node's menu
                // gives them.
                ChangeRegisterServerLoginDlg dlg = new ChangeRegisterServerLoginDlg(context, info.GetFullName()) { m_sInfo = info };
                List<string> said = new List<string>();
                DialogResult result = DialogResult.None;
                Drive(() => result = dlg.ShowDialog(), f =>
                {
                    if (f != dlg) { said.Add(Said(f)); f.Close(); return true; }
                    // The password is the last text box: wrong before any message, the real one
                    // after.
                    Find<TextBox>(f).Last().Text = said.Count == 0 ? "wrong" : StandIn.Password;
                    // The click is queued so this tick returns before the dialog tests the login.
                    f.BeginInvoke((Action)((Button)f.AcceptButton).PerformClick);
                    return false;
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(new[] { "Unable to connect to " + info.GetFullName() + " with this login." }, said);
                // Saving the info the dialog changed must succeed, and then the stored password is
                // the real one.
                Assert.Equal(1, context.m_SSMService.RegisterServer(ref info));
                Assert.Equal(StandIn.Password, context.m_schemaManager.GetServerInfo(1, 1).m_password);
            });
        }

        /// <summary>
        /// Change login from the server node of the main window: afterwards the tree lists a
        /// database created after it was first loaded.
        /// </summary>
        [Fact]
        public void ChangeServerLogin_FromTheServerNode_TheTreeListsTheServersDatabasesAgain()
        {
            WithService(CreateShop, (server, context) =>
            {
                SSMConsoleMainUI console = MainWindow(context);
                // The main window is never shown; its server tree is read through its private
                // field.
                TreeView tree = Field<TreeView>(console, "tvServerGroups");
                // a database the service's tree does not list yet: the refresh after the login change finds it
                server.Execute("master", "CREATE DATABASE ShopLate");
                // The first group's first server node, so the menu item acts on that server.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Drive(Field<ToolStripMenuItem>(console, "changeServerLoginToolStripMenuItem").PerformClick, f =>
                {
                    // The dialog is answered once, with the real password.
                    if (!(f is ChangeRegisterServerLoginDlg)) return false;
                    Find<TextBox>(f).Last().Text = StandIn.Password;
                    f.BeginInvoke((Action)((Button)f.AcceptButton).PerformClick);
                    return true;
                });
                // the main window reads the service's tree again on its own
                Func<bool> listed = () => tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Any(n => n.Text == "ShopLate") && !tree.Nodes[0].Nodes[0].Text.Contains("(");
                // Up to 300 × 100 ms = 30 seconds; DoEvents lets the window's own refresh run on
                // this thread while it waits.
                for (int i = 0; i < 300 && !listed(); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.True(listed());
                // The window was never shown, so it is disposed rather than closed.
                console.Dispose();
            });
        }

        /// <summary>
        /// Synchronization plan: saved by its wizard, then its description edited, a snapshot
        /// source without label refused and a copy kept by Save As, all from the plans view.
        /// </summary>
        [Fact]
        public void SynchronizationPlan_SavedByItsWizardThenEditedFromThePlansView()
        {
            WithService(server =>
            {
                server.Execute("master", "CREATE DATABASE Shop");
                server.Execute("master", "CREATE DATABASE ShopCopy");
            }, (server, context) =>
            {
                int created = 0;
                Drive(() => created = SSMSupport.RunSynchronizationPlanWizard(context), f =>
                {
                    if (!(f is CreateSynchronizationPlanWizard)) return false;
                    Func<string, Control> named = n => Find<Control>(f).First(c => c.Name == n);
                    ComboBox source = (ComboBox)named("comboRunningDatabase");
                    ListBox databases = (ListBox)named("lbDatabases"), targets = (ListBox)named("lbTargetDatabases");
                    // One step per tick, in page order: each condition is met once its page is
                    // filled in, so the next tick falls through to the next step and at last to
                    // Next or Finish.
                    if (named("tbShortName").Visible && named("tbShortName").Text.Length == 0) named("tbShortName").Text = "Push";
                    else if (source.Visible && source.Text != "Shop") source.SelectedIndex = source.FindStringExact("Shop");
                    else if (databases.Visible && targets.Items.Count == 0)
                    {
                        // Clears the selection so only ShopCopy is selected when the add button is
                        // pressed.
                        databases.ClearSelected();
                        databases.SelectedIndex = databases.FindStringExact("ShopCopy");
                        // Queued so the add runs after this tick returns.
                        f.BeginInvoke((Action)((Button)named("bnAddTarget")).PerformClick);
                    }
                    else if (named("sePreSyncScript").Visible && named("sePreSyncScript").Text.Length == 0) named("sePreSyncScript").Text = "PRINT 'before'";
                    else Click(f, Find<Button>(f).First(b => b.Text == "Next >").Enabled ? "Next >" : "Finish");
                    return false;
                });
                // The wizard returns 1 when the plan was created.
                Assert.Equal(1, created);

                EditDescriptionFromPlansView(context, PlanTreeViewNodes.Synchronization, "nightly push");
                MaintenancePlan loaded = null;
                Assert.Equal(1, context.m_schemaManager.LoadPlan("Push", ref loaded));
                Assert.Equal("nightly push", loaded.m_longName);
                Assert.Contains("label", OkWithoutSnapshotLabel(context, PlanTreeViewNodes.Synchronization));

                // Save As refuses a taken name, then keeps a copy under a new one
                List<bool> okEnabled = new List<bool>();
                bool asked = false;
                // Trace: details → Save As; the name dialog with the taken "Push" notes OK
                // disabled and stays on offer; next tick "PushCopy" notes OK enabled and presses
                // OK; then Cancel closes the details.
                DetailsFromPlansView(context, PlanTreeViewNodes.Synchronization, f =>
                {
                    TextBox newName = Find<TextBox>(f).FirstOrDefault(t => t.Name == "tbNewPlanName");
                    if (newName == null)
                    {
                        // After Save As, the details wait until the name dialog has been answered
                        // twice.
                        if (asked && okEnabled.Count < 2) return false;
                        Click(f, asked ? "Cancel" : "Save As");
                        asked = true;
                        // True only for the final Cancel, so the details stay on offer until then.
                        return okEnabled.Count == 2;
                    }
                    newName.Text = okEnabled.Count == 0 ? "Push" : "PushCopy";
                    // Records whether OK is enabled for the name just typed.
                    okEnabled.Add(Find<Button>(f).First(b => b.Text == "OK").Enabled);
                    if (okEnabled.Count == 2) Click(f, "OK");
                    return okEnabled.Count == 2;
                });
                Assert.Equal(new[] { false, true }, okEnabled);
                Assert.Equal(1, context.m_schemaManager.LoadPlan("PushCopy", ref loaded));
                Assert.Equal("nightly push", loaded.m_longName);
                // The copy keeps the description, pre-sync script, source and target of the plan
                // it was saved from.
                Assert.Equal("PRINT 'before'", loaded.m_preSyncScript);
                Assert.Equal("Shop", loaded.m_source.m_databaseName);
                // Targets are compared upper-cased as server.database.
                Assert.Equal(new[] { server.Server.ToUpper() + ".ShopCopy" }, loaded.m_targetDatabases.Select(t => t.m_fullServerName.ToUpper() + "." + t.m_databaseName));
            });
        }

        /// <summary>
        /// Monitoring and version-control plans: the wizard refuses to go on without a target, then
        /// saves the plan, and the plans view edits its description.
        /// </summary>
        [Theory]
        [InlineData(SQLPlanType.SM_MONITORING)]
        [InlineData(SQLPlanType.SM_VERSION_CONTROL)]
        public void PlanWizardAndDetails_RefuseNoTargetThenSaveThePlanAndItsEdits(SQLPlanType kind)
        {
            WithService(server => { server.Execute("master", "CREATE DATABASE Shop"); }, (server, context) =>
            {
                bool refusedWithoutTarget = false;
                int created = 0;
                Drive(() => created = kind == SQLPlanType.SM_MONITORING ? SSMSupport.RunMonitoringPlanWizard(context) : SSMSupport.RunVersionControlPlanWizard(context), f =>
                {
                    if (!(f is CreateMonitoringPlanWizard) && !(f is CreateVersionControlPlanWizard)) return false;
                    Func<string, Control> named = n => Find<Control>(f).First(c => c.Name == n);
                    ListBox databases = (ListBox)named("lbDatabases"), targets = (ListBox)named("lbTargetDatabases");
                    Button next = Find<Button>(f).First(b => b.Text == "Next >");
                    if (named("tbShortName").Visible && named("tbShortName").Text.Length == 0) named("tbShortName").Text = "Plan" + kind;
                    else if (databases.Visible && targets.Items.Count == 0)
                    {
                        // Noted on the targets page while it still has no target: Next must be
                        // disabled there.
                        refusedWithoutTarget = !next.Enabled;
                        databases.ClearSelected();
                        // Clears any selection so only Shop is added.
                        databases.SelectedIndex = databases.FindStringExact("Shop");
                        f.BeginInvoke((Action)((Button)named("bnAddTarget")).PerformClick);
                    }
                    else Click(f, next.Enabled ? "Next >" : "Finish");
                    return false;
                });
                Assert.Equal(1, created);
                Assert.True(refusedWithoutTarget);
                MaintenancePlan loaded = null;
                Assert.Equal(1, context.m_schemaManager.LoadPlan("Plan" + kind, ref loaded));
                Assert.Equal(kind, loaded.m_planType);
                Assert.Equal(new[] { "Shop" }, loaded.m_targetDatabases.Select(t => t.m_databaseName));

                // The plans view node that matches the kind of plan.
                EditDescriptionFromPlansView(context, kind == SQLPlanType.SM_MONITORING ? PlanTreeViewNodes.Monitoring : PlanTreeViewNodes.VersionControl, "described");
                Assert.Equal(1, context.m_schemaManager.LoadPlan("Plan" + kind, ref loaded));
                Assert.Equal("described", loaded.m_longName);
                // Only the monitoring kind is checked for the snapshot-label warning.
                if (kind == SQLPlanType.SM_MONITORING) Assert.Contains("label", OkWithoutSnapshotLabel(context, PlanTreeViewNodes.Monitoring));
                // loaded is the plan read after the description edit; the edit kept its target.
                Assert.Equal(new[] { "Shop" }, loaded.m_targetDatabases.Select(t => t.m_databaseName));
            });
        }

        /// <summary>
        /// Delete on the ribbon asks, then deletes the plan selected in the plans view and empties
        /// its grid.
        /// </summary>
        [Fact]
        public void DeletePlan_OnTheRibbonAsksThenDeletesThePlanSelectedInThePlansView()
        {
            WithService(CreateShop, (server, context) =>
            {
                MaintenancePlan plan = PlanTests.NewPlan<MonitoringPlan>(server, "Doomed", SQLPlanType.SM_MONITORING, SQLSourceType.SM_LIVE_DB, "Shop");
                // The source database is set explicitly on the plan.
                plan.m_source.m_databaseName = "Shop";
                Assert.Equal(1, context.m_schemaManager.SavePlan(ref plan));
                SSMConsoleMainUI console = MainWindow(context);
                // The main window's own plans view is moved into a shown host window, so the
                // ribbon button acts on it.
                SSMConsole.User_Controls.PlansUC plans = Field<SSMConsole.User_Controls.PlansUC>(console, "m_managementPlansUC");
                Form window = new Form();
                plans.Dock = DockStyle.Fill;
                window.Controls.Add(plans);
                window.Show();
                // All plans are listed, and Doomed is the only one saved.
                plans.LoadPlanView((int)PlanTreeViewNodes.AllPlans);
                // The delete control is a private field clicked through its public RaiseClick
                // method.
                object deletePlan = Field<object>(console, "bnDeletePlan");
                string asked = null;
                Drive(() => deletePlan.GetType().GetMethod("RaiseClick").Invoke(deletePlan, null), f =>
                {
                    // The host window is never answered; any other form is the confirmation box.
                    if (f == window) return false;
                    asked = Said(f);
                    Click(f, "Yes");
                    return true;
                });
                Assert.Equal("Delete the plan Doomed?", asked);
                MaintenancePlan loaded = null;
                // Loading the deleted plan must no longer succeed.
                Assert.NotEqual(1, context.m_schemaManager.LoadPlan("Doomed", ref loaded));
                // The plans view's grid must be empty after the delete.
                Assert.Equal(0, Find<DataGridView>(plans).First().Rows.Count);
                window.Close();
                // The main window was never shown, so it is disposed.
                console.Dispose();
            });
        }
    }
}
