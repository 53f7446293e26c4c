/*
 * Shows a dialog where the user picks which object kinds to compare, held as a 64-bit mask, and
 * edits exclusion filters per object. The constructor gives clbObjects the filter list box and the
 * incoming exclude lists, and Load copies the incoming mask into it, so clbObjects holds all edits
 * while the dialog is open. The select buttons overwrite that mask and the filter buttons hand
 * their work to clbObjects. HandleGrayItems runs again on each selection change to enable or
 * disable the filter controls. Only OK copies the mask and exclude lists back into the public
 * fields, which the caller reads after the dialog closes.
 */
using System;
using System.Windows.Forms;
using mibeDex.ObjectSchema;
using Infragistics.Win.UltraWinDataSource;

namespace SSMConsole.Compare_Dialogs
{
    /// <summary>
    /// Summary description for SelectObjectsDlg.
    /// </summary>
    public class SelectObjectsDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saved Selected Mask.
        /// </summary>
        public UInt64 m_objectsToCompare;

        /// <summary>
        /// Object filters info. 
        /// </summary>
        public SchemaManager.ObjectExcludeLists m_excludeLists;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button bnCancel;
        private UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Button bnClearAll;
        private System.Windows.Forms.GroupBox gbExclusionFilter;
        private System.Windows.Forms.Button bnEditExclusionFilter;
        private System.Windows.Forms.ListBox lbExclusionFilters;
        private System.Windows.Forms.Button bnAddExclusionFilter;
        private System.Windows.Forms.Button bnRemoveExclusionSelected;
        private System.Windows.Forms.Button bnSelectAll;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button bnDefaults;
        /// <summary>
        /// Holds the working mask and exclude lists while the dialog is open; the public fields
        /// above keep the caller's values until OK is clicked.
        /// </summary>
        private MibeDexObjectsCheckedListBox clbObjects;
        
        public SelectObjectsDlg(UInt64 selectedObjects, SchemaManager.ObjectExcludeLists exclusionList)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_objectsToCompare = selectedObjects;
            m_excludeLists = exclusionList;
            clbObjects.SetUpControl(lbExclusionFilters);
            clbObjects.SetObjectExcludes(m_excludeLists);
        }

        private void SelectObjectsDlg_Load(object sender, EventArgs e)
        {
            // The designer code sets the control's mask to 0, so the caller's mask is shown only
            // from this point on.
            clbObjects.m_checkedMask = m_objectsToCompare;
            HandleGrayItems();
        }

        /// <summary>
        /// Select default objects.
        /// </summary>
        private void bnDefaults_Click(object sender, EventArgs e)
        {
            clbObjects.m_checkedMask = ((UInt64)4502496833044476);
        }

        /// <summary>
        /// Select all objects.
        /// </summary>
        private void bnSelectAll_Click_1(object sender, EventArgs e)
        {
            // Shifting right by 4 clears the top four bits, so bits 0 to 59 are set and bits 60 to
            // 63 stay clear.
            clbObjects.m_checkedMask = UInt64.MaxValue >> 4;
        }

        private void bnClearAll_Click(object sender, EventArgs e)
        {
            // A mask of zero unchecks every object in the list.
            clbObjects.m_checkedMask = 0;
        }

        private void bnAddExclusionFilter_Click(object sender, EventArgs e)
        {
            clbObjects.AddStringClicked();
        }

        private void bnEditExclusionFilter_Click(object sender, EventArgs e)
        {
            clbObjects.EditStringClicked();
        }

        private void bnRemoveExclusionSelected_Click(object sender, EventArgs e)
        {
            clbObjects.RemoveSelectedClicked();
        }
 
        private void HandleGrayItems()
        {
            gbExclusionFilter.Enabled = clbObjects.SelectedIndices.Count > 0;
            // Because this value overwrites the one set just above, the group box ends up enabled
            // only when the selected object supports exclusion filters.
            bool bTableSelected = clbObjects.SelectedIndexSupportsExcludes();
            gbExclusionFilter.Enabled = bTableSelected;

            // Edit and Remove need at least one selected filter; when this condition fails, both
            // buttons keep whatever enabled state they already had.
            if (bTableSelected && clbObjects.SelectedIndices.Count > 0)
            {
                bnRemoveExclusionSelected.Enabled = lbExclusionFilters.SelectedIndices.Count > 0;
                bnEditExclusionFilter.Enabled = lbExclusionFilters.SelectedIndices.Count > 0;
            }
       }

        private void clbObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // Cancel never reaches this, so both fields keep the values passed to the constructor.
            m_objectsToCompare = clbObjects.m_checkedMask;
            m_excludeLists = clbObjects.GetObjectExcludes();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lbExclusionFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on explicit disposal; on the finalizer path the
            // call goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectObjectsDlg));
            this.bnOK = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.bnClearAll = new System.Windows.Forms.Button();
            this.gbExclusionFilter = new System.Windows.Forms.GroupBox();
            this.bnEditExclusionFilter = new System.Windows.Forms.Button();
            this.lbExclusionFilters = new System.Windows.Forms.ListBox();
            this.bnAddExclusionFilter = new System.Windows.Forms.Button();
            this.bnRemoveExclusionSelected = new System.Windows.Forms.Button();
            this.bnSelectAll = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.bnDefaults = new System.Windows.Forms.Button();
            this.clbObjects = new SSMConsole.MibeDexObjectsCheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.gbExclusionFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnOK
            // 
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(532, 243);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 25);
            this.bnOK.TabIndex = 38;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(613, 243);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 25);
            this.bnCancel.TabIndex = 37;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            // 
            // bnClearAll
            // 
            this.bnClearAll.Location = new System.Drawing.Point(8, 132);
            this.bnClearAll.Name = "bnClearAll";
            this.bnClearAll.Size = new System.Drawing.Size(59, 51);
            this.bnClearAll.TabIndex = 47;
            this.bnClearAll.Text = "Unselect All Objects";
            this.bnClearAll.UseVisualStyleBackColor = true;
            this.bnClearAll.Click += new System.EventHandler(this.bnClearAll_Click);
            // 
            // gbExclusionFilter
            // 
            this.gbExclusionFilter.BackColor = System.Drawing.Color.Transparent;
            this.gbExclusionFilter.Controls.Add(this.bnEditExclusionFilter);
            this.gbExclusionFilter.Controls.Add(this.lbExclusionFilters);
            this.gbExclusionFilter.Controls.Add(this.bnAddExclusionFilter);
            this.gbExclusionFilter.Controls.Add(this.bnRemoveExclusionSelected);
            this.gbExclusionFilter.Location = new System.Drawing.Point(361, 9);
            this.gbExclusionFilter.Name = "gbExclusionFilter";
            this.gbExclusionFilter.Size = new System.Drawing.Size(327, 228);
            this.gbExclusionFilter.TabIndex = 46;
            this.gbExclusionFilter.TabStop = false;
            this.gbExclusionFilter.Text = "Object Exclusion Filters";
            // 
            // bnEditExclusionFilter
            // 
            this.bnEditExclusionFilter.Location = new System.Drawing.Point(256, 76);
            this.bnEditExclusionFilter.Name = "bnEditExclusionFilter";
            this.bnEditExclusionFilter.Size = new System.Drawing.Size(65, 54);
            this.bnEditExclusionFilter.TabIndex = 36;
            this.bnEditExclusionFilter.Text = "Edit Exclusion Filter";
            this.bnEditExclusionFilter.UseVisualStyleBackColor = true;
            this.bnEditExclusionFilter.Click += new System.EventHandler(this.bnEditExclusionFilter_Click);
            // 
            // lbExclusionFilters
            // 
            this.lbExclusionFilters.FormattingEnabled = true;
            this.lbExclusionFilters.Location = new System.Drawing.Point(7, 18);
            this.lbExclusionFilters.Name = "lbExclusionFilters";
            this.lbExclusionFilters.SelectionMode = SelectionMode.MultiExtended;
            this.lbExclusionFilters.Size = new System.Drawing.Size(243, 199);
            this.lbExclusionFilters.TabIndex = 35;
            this.lbExclusionFilters.SelectedIndexChanged += new System.EventHandler(this.lbExclusionFilters_SelectedIndexChanged);
            // 
            // bnAddExclusionFilter
            // 
            this.bnAddExclusionFilter.Location = new System.Drawing.Point(256, 18);
            this.bnAddExclusionFilter.Name = "bnAddExclusionFilter";
            this.bnAddExclusionFilter.Size = new System.Drawing.Size(65, 54);
            this.bnAddExclusionFilter.TabIndex = 33;
            this.bnAddExclusionFilter.Text = "Add Exclusion Filter";
            this.bnAddExclusionFilter.UseVisualStyleBackColor = true;
            this.bnAddExclusionFilter.Click += new System.EventHandler(this.bnAddExclusionFilter_Click);
            // 
            // bnRemoveExclusionSelected
            // 
            this.bnRemoveExclusionSelected.Location = new System.Drawing.Point(256, 169);
            this.bnRemoveExclusionSelected.Name = "bnRemoveExclusionSelected";
            this.bnRemoveExclusionSelected.Size = new System.Drawing.Size(65, 48);
            this.bnRemoveExclusionSelected.TabIndex = 34;
            this.bnRemoveExclusionSelected.Text = "Remove Selected Filter";
            this.bnRemoveExclusionSelected.UseVisualStyleBackColor = true;
            this.bnRemoveExclusionSelected.Click += new System.EventHandler(this.bnRemoveExclusionSelected_Click);
            // 
            // bnSelectAll
            // 
            this.bnSelectAll.Location = new System.Drawing.Point(8, 78);
            this.bnSelectAll.Name = "bnSelectAll";
            this.bnSelectAll.Size = new System.Drawing.Size(59, 51);
            this.bnSelectAll.TabIndex = 43;
            this.bnSelectAll.Text = "Select All Objects";
            this.bnSelectAll.UseVisualStyleBackColor = true;
            this.bnSelectAll.Click += new System.EventHandler(this.bnSelectAll_Click_1);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(75, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(155, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "Object to compare/synchronize";
            // 
            // bnDefaults
            // 
            this.bnDefaults.Location = new System.Drawing.Point(8, 20);
            this.bnDefaults.Name = "bnDefaults";
            this.bnDefaults.Size = new System.Drawing.Size(59, 55);
            this.bnDefaults.TabIndex = 42;
            this.bnDefaults.Text = "Select Default Objects";
            this.bnDefaults.UseVisualStyleBackColor = true;
            this.bnDefaults.Click += new System.EventHandler(this.bnDefaults_Click);
            // 
            // clbObjects
            // 
            this.clbObjects.CheckOnClick = true;
            this.clbObjects.FormattingEnabled = true;
            this.clbObjects.HorizontalScrollbar = true;
            this.clbObjects.Location = new System.Drawing.Point(73, 23);
            this.clbObjects.m_checkedMask = ((ulong)0);
            this.clbObjects.Name = "clbObjects";
            this.clbObjects.Size = new System.Drawing.Size(279, 214);
            this.clbObjects.TabIndex = 44;
            this.clbObjects.SelectedIndexChanged += new System.EventHandler(this.clbObjects_SelectedIndexChanged);
            // 
            // SelectObjectsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 276);
            this.Controls.Add(this.bnClearAll);
            this.Controls.Add(this.gbExclusionFilter);
            this.Controls.Add(this.bnSelectAll);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.bnDefaults);
            this.Controls.Add(this.clbObjects);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectObjectsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Objects to Compare";
            this.Load += new System.EventHandler(this.SelectObjectsDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.gbExclusionFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
