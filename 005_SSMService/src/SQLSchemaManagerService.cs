/*
 * Runs as a Windows service that, on start, opens a TCP remoting server channel on port 8085 with
 * caller identification, starts a SchemaManager.ExposedServiceRoutines instance and publishes it
 * under the URI "SQLSchemaManagerService". On stop it shuts the routines down and withdraws them
 * from remoting. A start-up failure is written to the event log, falling back to the SCMLog
 * logger, and then rethrown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace SSMService
{
    public class SQLSchemaManagerService : ServiceBase
    {
        private IContainer components = null;
        private SchemaManager.ExposedServiceRoutines exposedRoutines;
        private ObjRef objrefWellKnown;

        public SQLSchemaManagerService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            Hashtable tcpChanProps = new Hashtable();
            tcpChanProps["port"] = 8085;
            tcpChanProps["authenticationMode"] = "IdentifyCallers";
            tcpChanProps["impersonate"] = false;
            tcpChanProps["secure"] = true;

            TcpServerChannel serverChannel = new TcpServerChannel(tcpChanProps, null);
            ChannelServices.RegisterChannel(serverChannel, false);
            // The unsecured channel does not identify callers, so calls run as the service's Windows identity.
            AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);

            try
            {
                exposedRoutines = new SchemaManager.ExposedServiceRoutines();
                exposedRoutines.StartUp();
                
            }
            catch (Exception e)
            {
                try
                {
                    EventLog.WriteEntry("SQL change Management Service", e.Message, EventLogEntryType.Error);
                }
                catch (Exception)
                {
                    Utility.SCMLog.Log.Error("Failure to write to event log!");
                }
                // Rethrowing makes OnStart fail; only the message is carried over, not the
                // original exception type or stack trace.
                throw new Exception(e.Message);
            }
            // Publishing happens only after StartUp returns without throwing, so remote callers
            // cannot reach an instance that has not started.
            objrefWellKnown = RemotingServices.Marshal(exposedRoutines, "SQLSchemaManagerService");
        }

        protected override void OnStop()
        {
            exposedRoutines.Disconnect();
            try
	    {
                EventLog.WriteEntry("OnStop - Entering");
	    }
	    catch (Exception)
	    {
		Utility.SCMLog.Log.Error("Failure to write to event log!");
	    }
            // Runs after the routines' own Disconnect, so remoting stops serving the object only
            // once it has been shut down.
            RemotingServices.Disconnect(exposedRoutines);
        }

        public void RunForDebugging()
        {
            // Runs the start sequence in-process with no service control manager, then sleeps
            // forever; done is never set, so this never returns.
            OnStart(null);
            bool done = false;
            while (!done)
                System.Threading.Thread.Sleep(1000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "SQL change manager";
        }
    }
}
