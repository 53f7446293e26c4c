/*
 * Asks for a new plan name, showing the existing short names from the schema manager. OK is
 * enabled only when the trimmed name is non-empty and differs case-insensitively from every listed
 * name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SSMConsole
{
	public partial class SaveAsPlansDlg : Form
	{
		#region Members
		private List<string> m_currentPlans = new List<string>();

		private SSMContext m_context;

		/// <summary>
		/// Callers may preset this to seed the text box on load; it holds the trimmed text after
		/// closing.
		/// </summary>
		public string m_planName;
		#endregion

		#region Constructor
		public SaveAsPlansDlg(SSMContext context)
		{
			m_context = context;
			InitializeComponent();
			m_planName = "";
		}

		#endregion

		#region Event handlers

		private void SaveAsPlansDlg_Load(object sender, EventArgs e)
		{
			tbNewPlanName.Text = m_planName;
			int nRet = m_context.m_schemaManager.EnumPlanShortNames(ref m_currentPlans);
			if (nRet == 1)
			{
				foreach (string planName in m_currentPlans)
				{
					lbCurrentPlans.Items.Add(planName);
				}
			}
			else
			{
				throw new System.Exception("Unable to enum plan short names.");
			}
			// Setting the text before the list was filled checked it against an empty list, so the
			// check is rerun here.
			tbNewPlanName_TextChanged(tbNewPlanName, EventArgs.Empty);
		}

		/// <summary>
		/// Only typed spaces are blocked; pasted text can still contain them.
		/// </summary>
		private void tbNewPlanName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// No spaces in the plan name.
			if (e.KeyChar == ' ')
			{
				e.Handled = true;
				System.Media.SystemSounds.Beep.Play();
			}
		}

		private void tbNewPlanName_TextChanged(object sender, EventArgs e)
		{
			bool isEnabled = true;
			string planName = tbNewPlanName.Text.Trim().ToLower();
			if (planName.Length == 0)
			{
				isEnabled = false;
			}
			else
			{
				foreach (string existingPlanName in m_currentPlans)
				{
					// For example, "Plan1 " matches an existing "plan1", so OK stays disabled.
					if (existingPlanName.Trim().ToLower() == planName)
					{
						isEnabled = false;
					}
				}
			}
			ubnOk.Enabled = isEnabled;
		}

		private void SaveAsPlansDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// This runs on OK and Cancel alike, so callers must check DialogResult.
			m_planName = tbNewPlanName.Text.Trim();
		}
		#endregion

	}
}
