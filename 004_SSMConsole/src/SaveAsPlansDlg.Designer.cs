namespace SSMConsole
{
	partial class SaveAsPlansDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsPlansDlg));
			this.ubnCancel = new Infragistics.Win.Misc.UltraButton();
			this.lbCurrentPlans = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbNewPlanName = new System.Windows.Forms.TextBox();
			this.ubnOk = new Infragistics.Win.Misc.UltraButton();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ubnCancel
			// 
			this.ubnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubnCancel.Location = new System.Drawing.Point(192, 347);
			this.ubnCancel.Name = "ubnCancel";
			this.ubnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubnCancel.TabIndex = 1;
			this.ubnCancel.Text = "Cancel";
			// 
			// lbCurrentPlans
			// 
			this.lbCurrentPlans.FormattingEnabled = true;
			this.lbCurrentPlans.Location = new System.Drawing.Point(3, 64);
			this.lbCurrentPlans.Name = "lbCurrentPlans";
			this.lbCurrentPlans.Size = new System.Drawing.Size(264, 277);
			this.lbCurrentPlans.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Enter new plan name:";
			// 
			// tbNewPlanName
			// 
			this.tbNewPlanName.Location = new System.Drawing.Point(3, 20);
			this.tbNewPlanName.Name = "tbNewPlanName";
			this.tbNewPlanName.Size = new System.Drawing.Size(264, 20);
			this.tbNewPlanName.TabIndex = 4;
			this.tbNewPlanName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNewPlanName_KeyPress);
			this.tbNewPlanName.TextChanged += new System.EventHandler(this.tbNewPlanName_TextChanged);
			// 
			// ubnOk
			// 
			this.ubnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubnOk.Location = new System.Drawing.Point(111, 347);
			this.ubnOk.Name = "ubnOk";
			this.ubnOk.Size = new System.Drawing.Size(75, 23);
			this.ubnOk.TabIndex = 5;
			this.ubnOk.Text = "OK";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(0, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Current plan names:";
			// 
			// SaveAsPlansDlg
			// 
			this.AcceptButton = this.ubnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubnCancel;
			this.ClientSize = new System.Drawing.Size(273, 376);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ubnOk);
			this.Controls.Add(this.tbNewPlanName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbCurrentPlans);
			this.Controls.Add(this.ubnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SaveAsPlansDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Plas As";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveAsPlansDlg_FormClosing);
			this.Load += new System.EventHandler(this.SaveAsPlansDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Infragistics.Win.Misc.UltraButton ubnCancel;
		private System.Windows.Forms.ListBox lbCurrentPlans;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbNewPlanName;
		private Infragistics.Win.Misc.UltraButton ubnOk;
		private System.Windows.Forms.Label label2;
	}
}
