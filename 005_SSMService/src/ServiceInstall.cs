/*
 * Lets the installer discover the service through RunInstaller(true) and register it as the
 * manually started SQLchangeManagementService.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace SSMService
{
    [RunInstaller(true)]
    public class ServiceInstall : Installer
    {
        ServiceInstaller m_ServiceInstaller;
        ServiceProcessInstaller m_ProcessInstaller;

        public ServiceInstall()
        {
            // This sets up the log on for the service.
            m_ServiceInstaller = new ServiceInstaller();
            m_ServiceInstaller.StartType = ServiceStartMode.Manual;
            m_ServiceInstaller.ServiceName = "SQLchangeManagementService";
            m_ServiceInstaller.DisplayName = "SQL change Management Service";
            Installers.Add(m_ServiceInstaller);
            m_ProcessInstaller = new ServiceProcessInstaller();
            // The service process runs under the LocalSystem account.
            m_ProcessInstaller.Account = ServiceAccount.LocalSystem;
            Installers.Add(m_ProcessInstaller);
        }
    }
}
