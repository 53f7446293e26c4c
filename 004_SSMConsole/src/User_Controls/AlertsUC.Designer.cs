using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
namespace SSMConsole.User_Controls
{
	public partial class AlertsUC : SSMConsole.UserControlWithRefresh
	{
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

	    #region Component Designer generated code
	    /// <summary>
	    /// Required method for Designer support - do not modify 
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
		{
			this.tbFromName = new System.Windows.Forms.TextBox();
			this.tbFromEmail = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.tbUsername = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.bnApply = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.tbServer = new System.Windows.Forms.TextBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.mtbPort = new System.Windows.Forms.MaskedTextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbFromName
			// 
			this.tbFromName.Location = new System.Drawing.Point(149, 38);
			this.tbFromName.Name = "tbFromName";
			this.tbFromName.Size = new System.Drawing.Size(248, 20);
			this.tbFromName.TabIndex = 11;
			// 
			// tbFromEmail
			// 
			this.tbFromEmail.Location = new System.Drawing.Point(149, 15);
			this.tbFromEmail.Name = "tbFromEmail";
			this.tbFromEmail.Size = new System.Drawing.Size(248, 20);
			this.tbFromEmail.TabIndex = 10;
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(93, 80);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new System.Drawing.Size(304, 20);
			this.tbPassword.TabIndex = 9;
			// 
			// tbUsername
			// 
			this.tbUsername.Location = new System.Drawing.Point(93, 57);
			this.tbUsername.Name = "tbUsername";
			this.tbUsername.Size = new System.Drawing.Size(304, 20);
			this.tbUsername.TabIndex = 8;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(31, 84);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(56, 13);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "Password:";
			// 
			// bnApply
			// 
			this.bnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnApply.Location = new System.Drawing.Point(353, 200);
			this.bnApply.Name = "bnApply";
			this.bnApply.Size = new System.Drawing.Size(75, 23);
			this.bnApply.TabIndex = 20;
			this.bnApply.Text = "Apply";
			this.bnApply.UseVisualStyleBackColor = true;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(26, 38);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(61, 13);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "SMTP port:";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(15, 16);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(72, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "SMTP server:";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(26, 61);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(61, 13);
			this.Label3.TabIndex = 2;
			this.Label3.Text = "User name:";
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.tbFromName);
			this.GroupBox2.Controls.Add(this.Label5);
			this.GroupBox2.Controls.Add(this.Label6);
			this.GroupBox2.Controls.Add(this.tbFromEmail);
			this.GroupBox2.Location = new System.Drawing.Point(20, 127);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(408, 67);
			this.GroupBox2.TabIndex = 18;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Outgoing e-mail settings";
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(15, 18);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(128, 13);
			this.Label5.TabIndex = 4;
			this.Label5.Text = "Send from e-mail address:";
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(56, 41);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(87, 13);
			this.Label6.TabIndex = 5;
			this.Label6.Text = "Send from name:";
			// 
			// tbServer
			// 
			this.tbServer.Location = new System.Drawing.Point(93, 12);
			this.tbServer.Name = "tbServer";
			this.tbServer.Size = new System.Drawing.Size(304, 20);
			this.tbServer.TabIndex = 6;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.tbPassword);
			this.GroupBox1.Controls.Add(this.Label4);
			this.GroupBox1.Controls.Add(this.tbUsername);
			this.GroupBox1.Controls.Add(this.tbServer);
			this.GroupBox1.Controls.Add(this.mtbPort);
			this.GroupBox1.Location = new System.Drawing.Point(20, 17);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(408, 105);
			this.GroupBox1.TabIndex = 17;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Server Settings";
			// 
			// mtbPort
			// 
			this.mtbPort.Location = new System.Drawing.Point(93, 34);
			this.mtbPort.Mask = "000";
			this.mtbPort.Name = "mtbPort";
			this.mtbPort.Size = new System.Drawing.Size(48, 20);
			this.mtbPort.TabIndex = 7;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.GroupBox2);
			this.groupBox3.Controls.Add(this.GroupBox1);
			this.groupBox3.Controls.Add(this.bnApply);
			this.groupBox3.Location = new System.Drawing.Point(14, 20);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(439, 234);
			this.groupBox3.TabIndex = 22;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "SMTP Alert Settings";
			// 
			// AlertsUC
			// 
			this.Controls.Add(this.groupBox3);
			this.Name = "AlertsUC";
			this.Size = new System.Drawing.Size(761, 691);
			this.Tag = "F1_Reports.html";
			this.SizeChanged += new System.EventHandler(this.RightsUC_SizeChanged);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.TextBox tbFromName;
		internal System.Windows.Forms.TextBox tbFromEmail;
		internal System.Windows.Forms.TextBox tbPassword;
		internal System.Windows.Forms.TextBox tbUsername;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Button bnApply;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.TextBox tbServer;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.MaskedTextBox mtbPort;
		private System.Windows.Forms.GroupBox groupBox3;
	}
}
