/*
 * Runs a named plan on a remote service over .NET remoting, and reports through the process exit
 * code which stage ended the run. Main hands the arguments to CLI.Run, which validates them and
 * obtains a proxy through ConnectToService. Run then reads the repository's login type and any
 * stored credentials from the current user's registry. It connects to that repository with
 * SQLSchemaManager and requires a sysadmin check to pass. Only then does it ask the service to run
 * the plan, either waiting for it or not.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SchemaManager;
using Microsoft.Win32;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.Principal;

namespace SSMCMD
{
    /// <summary>
    /// SCMCMD Command line interface.  This allows you to execute plans from a 
    /// batch file or at the command line.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Run's return value becomes the exit code: 0 on success, 1 for help or argument errors,
        /// and -2, -48 or a service error code for failures.
        /// </summary>
        static int Main(string[] args)
        {
            CLI cli = new CLI();

            return cli.Run(args);

        }

        /// <summary>
        /// Run assigns m_service from ConnectToService and calls it only after checking it for
        /// null.
        /// </summary>
        class CLI
        {
          
            /// <summary>
            /// Remoting proxy for the service; it stays null when ConnectToService fails, and Run
            /// returns -2 before using it.
            /// </summary>
            private ExposedServiceRoutines m_service;

            /// <summary>
            /// Constructing this logs on the given account and makes the calling thread impersonate
            /// that identity; the object keeps only the logon token.
            /// </summary>
            public class ImpersonateUser
            {
                /// <summary>
                /// LogonUser fills this raw token, which m_token2 then wraps as an IntPtr for
                /// WindowsIdentity.
                /// </summary>
                int m_token;

                IntPtr m_token2;

                [DllImport(@"C:\Windows\System32\advapi32.dll")]
                public static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out int phToken);

                //gets the last error code in Win32
                [DllImport(@"C:\Windows\System32\Kernel32.dll")]
                public static extern int GetLastError();


                public ImpersonateUser(string userName, string machine, string password)
                {
                    // The machine argument is passed as LogonUser's domain parameter.
                    LogonUser(userName, machine, password, 3, 0, out m_token);
                    m_token2 = new IntPtr(m_token);

                    System.Security.Principal.WindowsIdentity ww = new WindowsIdentity(m_token2);

                    // The context returned by Impersonate is discarded, so nothing in this class
                    // reverts the impersonation.
                    ww.Impersonate();

                    string user = WindowsIdentity.GetCurrent().Name;

                }



            }

            /// <summary>
            /// Created and registered only on the first ConnectToService call; later calls reuse
            /// it.
            /// </summary>
            private TcpClientChannel chan;

            /// <summary>
            /// Returns a proxy for the service on computerName, or null with errorString set when
            /// creating or probing the proxy throws.
            /// </summary>
            public ExposedServiceRoutines ConnectToService(string computerName, ref string errorString)
            {
                if (chan == null)
                {
                    IDictionary channelProperties = new Hashtable();
                    // The port here must match the one in the URL built below.
                    channelProperties.Add("port", 8085);
                    channelProperties.Add("secure", true);
                    // Asks the secure channel to let the server impersonate the caller's Windows
                    // identity.
                    channelProperties.Add("tokenImpersonationLevel", "Impersonation");
                    chan = new TcpClientChannel(channelProperties, null);
                    // The second argument is ensureSecurity, passed as false.
                    ChannelServices.RegisterChannel(chan, false);
                }


                string location = "tcp://" + computerName.Trim() + ":8085/SQLSchemaManagerService";
                ExposedServiceRoutines service = null;

                try
                {
                    // GetObject only builds a proxy for the URL and need not contact the server,
                    // so an unreachable host may surface only on the first call below.
                    service = (ExposedServiceRoutines)Activator.GetObject(typeof(ExposedServiceRoutines), location);                    
                }
                catch (Exception e)
                {
                    errorString = e.Message;
                    Console.WriteLine(errorString);
                    return null;
                }

                try
                {
                    // Equals is invoked through the proxy, so any exception it raises is caught
                    // and turned into a null result.
                    if (service.Equals(null))
                    {
                        Console.WriteLine("Error: unable to locate server");
                    }
                }
                catch (Exception e)
                {
                    errorString = e.Message;
                    Console.WriteLine(errorString);
                    return null;
                }

                
                return service;

            }



            /// <summary>
            /// The text names only nowait as the optional third argument, while Run also accepts
            /// wait.
            /// </summary>
            public void ShowHelp()
            {
                Console.WriteLine("How to Use the SQL change manager Command Line Interface");
                Console.WriteLine("");
                Console.WriteLine("The SQL change manager Command Line Interface allows");                
                Console.WriteLine("you to execute previously configured SCM plans directly from the ");
                Console.WriteLine("command line. This interface provides two commands:");
                Console.WriteLine("");
                Console.WriteLine("SCMCMD - Executes a plan. ");
                Console.WriteLine("SCMCMD Help - Displays this help file.");
                Console.WriteLine("");
                Console.WriteLine("The SCMCMD command uses two required parameters and one optional ");
                Console.WriteLine("parameter in the following format:");
                Console.WriteLine("");
                Console.WriteLine("          SCMCMD SCMservername Planname [nowait]");
                Console.WriteLine("");
                Console.WriteLine("Where:");
                Console.WriteLine("");
                Console.WriteLine("SCMservername - The name of the server where the SQL change manager service is located.");
                Console.WriteLine("");
                Console.WriteLine("Planname - The name of the SCM plan to execute.");
                Console.WriteLine("");
                Console.WriteLine("nowait - An optional parameter that tells the command line to return ");
                Console.WriteLine("         to the prompt without waiting for plan execution to complete.");
                
            }

            /// <summary>
            /// Checks the arguments, then connects, performs the security check and runs the plan;
            /// each stage returns early with its own code.
            /// </summary>
            public int Run(string[] args)
            {
                // An empty command line shows help but returns 1, not 0.
                if (args.Length == 0)
                {              
                    ShowHelp();
                    return 1;
                }

                // A single argument is accepted only if it is HELP in any letter case; both
                // outcomes return 1.
                if (args.Length == 1)
                {
                    if (args[0].ToUpper() != "HELP")
                    {
                        Console.WriteLine("The first parameter passed to the command line is invalid.");
                        Console.WriteLine("Please supply a valid server and plan or the help keyword.");                        
                        return 1;
                    }

                    // if they typed "HELP" then show the help file.
                    ShowHelp();
                    return 1;
                }

                // Past this check exactly two or three arguments remain, so args[1] exists.
                if (args.Length > 3)
                {
                    Console.WriteLine("An incorrect number of parameters were passed to the command line.");
                    Console.WriteLine("Please supply a valid server and plan or the help keyword.");
                    return 1;
                }

                // now that the overall parameters are good, get the individual parameters.
                string server = args[0];
                string plan = args[1];
                bool execNoWait = false;

                // see if we are executing with nowait.
                if (args.Length == 3)
                {
                    // ToUpper makes both keywords case-insensitive, e.g. NoWait and nowait both
                    // select the asynchronous run.
                    if (args[2].ToUpper() == "NOWAIT")
                    {
                        execNoWait = true;                        
                    }
                    else if (args[2].ToUpper() == "WAIT")
                    {
                        execNoWait = false;
                    }
                    else
                    {                                                
                        Console.WriteLine("The third parameter passed to the command line is invalid.");
                        Console.WriteLine("Valid options are 'Wait' and 'NoWait'");
                        return 1;
                    }                    
                }
                // attempt to connect to SCM through remoting.
                string errString = "";
                Console.WriteLine("Connecting to the SQL change Manager server on " + server);

                // On failure ConnectToService has already printed the exception message, so the
                // reason appears twice.
                m_service = ConnectToService(server, ref errString);
                if (m_service == null)
                {
                    Console.WriteLine("Unable to connect to SQL change Manager server on " + server);
                    Console.WriteLine("Reason: " + errString);
                    // an unknown error occurred while connecting
                    return -2;
                }

                // Perform the security checks.

                string repositoryPath = m_service.GetRepositoryPath(12);
                
                // Appending the repository path gives each repository its own login settings under
                // the current user's hive.
                string keyName = @"HKEY_CURRENT_USER\Software\Melretro\SQLChangeManager\" + repositoryPath;

                string username = "";
                string password = "";
                int loginType = 0;

                // get the login type for the repository
                try
                {
                    // Registry.GetValue returns null for a missing key, which ?? turns into 0, and
                    // a missing value returns the supplied default of 0. If the stored value is
                    // not an int, the cast throws, and the catch reports a failed security check
                    // with -48.
                    loginType = (int)(Microsoft.Win32.Registry.GetValue(keyName, "LoginType", 0) ?? 0);

                    // Only 1 loads stored credentials. Any other non-zero value leaves them empty
                    // but still takes the username and password branches below, because winAuth is
                    // true only for 0.
                    if (loginType == 1)
                    {
                        username = Utility.UsefulFunctions.GetEncryptedStringFromRegistry(keyName, "username", "Schema Manager");
                        password = Utility.UsefulFunctions.GetEncryptedStringFromRegistry(keyName, "password", "Schema Manager");
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine("Unable to connect to SQL change manager service on " + server);
                    Console.WriteLine("Reason: Failed security check.  You must be a member of the 'sysadmin' role on the SQL change manager repository.");
                    return -48;
                }


                int connectValue = 0;
                SQLSchemaManager schema = new SQLSchemaManager();

                // try the connection
                bool winAuth = loginType == 0;
                // Windows authentication passes empty credentials, so the repository connection
                // uses the current process identity.
                if ( winAuth )
                {
                    connectValue = schema.ConnectAndCreateRepository(repositoryPath, "", "", false);
                }
                else
                {
                    connectValue = schema.ConnectAndCreateRepository(repositoryPath, username, password, false);
                }

                bool hasAccess = false;

                // Only a connect value of 1 counts as success; otherwise hasAccess stays false,
                // and after printing the detail Run returns -48.
                if (connectValue == 1)
                {
                    if ( winAuth )
                    {
                        // With Windows authentication the current identity is checked; otherwise
                        // the stored login name is checked.
                        hasAccess = schema.IsASysAdmin();
                    }
                    else
                    {
                        hasAccess = schema.IsUserASysAdmin(username);                        
                    }

                }
                else
                {
                    Console.WriteLine("Unable to connect to {0}. Details: {1}", repositoryPath, schema.ErrorCodeToString(connectValue));
                }


                // if they aren't in the sysadmin role they can't execute the plans.

                if (!hasAccess)
                {
                    Console.WriteLine("Unable to use the SQL change manager service on " + server);
                    Console.WriteLine("Reason: Failed security check.  You must be a member of the 'sysadmin' role on the SQL change manager repository.");
                    return -48;
                }


                Console.WriteLine("Running plan " + plan);
                int result;

                // The asynchronous call corresponds to nowait; both calls return a code that
                // ErrorCodeToString can translate.
                if (execNoWait)
                {
                    result = m_service.RunPlanASync(plan);
                }
                else
                {
                    result = m_service.RunPlan(plan);
                }

                // The service signals success with 1, which becomes exit code 0; any other value
                // is printed and returned unchanged as the exit code.
                if (result != 1)
                {
                    Console.WriteLine("Error running plan: " + plan);
                    Console.WriteLine("Reason: " + m_service.ErrorCodeToString(result));
                    return result;
                }

                return 0;
            }

         


        }
    }
}
