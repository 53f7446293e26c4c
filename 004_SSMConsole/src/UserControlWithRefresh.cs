using System.Windows.Forms;

namespace SSMConsole
{
    /// <summary>Pages of the main window other views can ask it to show.</summary>
    public enum UCPageType { Home, Servers, ManagementPlans, Reports, Alerts }

    /// <summary>What a server-tree node stands for; a server node holds its index (always above 7) instead.</summary>
    public enum ServerTreeViewNodes { RootNode = 0, ServerGroup = 1, MicrosoftProductNode = 2, AllServersGroupNode = 3, NotRegistered = 4 }

    /// <summary>The plans-tree nodes, as PlansUC.LoadPlanView takes them.</summary>
    public enum PlanTreeViewNodes { AllPlans = 0, Monitoring = 1, Synchronization = 2, VersionControl = 3 }

    /// <summary>
    /// A view of the main window's right-hand side. The main window refreshes it when shown and
    /// lets it keep its settings; its Tag names its help page.
    /// </summary>
    public class UserControlWithRefresh : UserControl
    {
        public UserControlWithRefresh()
        {
        }

        public virtual void RefreshView()
        {
        }

        public virtual void LoadSettings()
        {
        }

        public virtual void SaveSettings()
        {
        }
    }
}
