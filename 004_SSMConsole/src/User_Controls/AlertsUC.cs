/*
 * Shows the SMTP alert settings layout built by the designer part and keeps the parent page and
 * context passed in; refreshing defers to the base control's RefreshView.
 */
using System;
using System.Windows.Forms;
namespace SSMConsole.User_Controls
{
	public partial class AlertsUC : SSMConsole.UserControlWithRefresh
	{
        private SSMContext m_context;
        private SSMConsoleMainUI m_parentPage;

        public AlertsUC(SSMConsoleMainUI parentPage, SSMContext context)
		{
			InitializeComponent();
            m_context = context;
            m_parentPage = parentPage;
									
		}

        public override void LoadSettings()
        {
        }

        public override void SaveSettings()
        {
        }

        public override void RefreshView()
        {
            base.RefreshView();
   
        }
        private void RightsUC_SizeChanged(object sender, EventArgs e)
        {
        }
    }
}
