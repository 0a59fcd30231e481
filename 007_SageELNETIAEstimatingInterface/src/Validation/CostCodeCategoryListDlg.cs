/*
 * Lets the user pick a cost code or a category, from either the standard list or the job-specific
 * list, and hands the chosen code back to the caller. The constructor stores the dialog type, data
 * accessor and validation info. On Load the title and label are set and doExecBindData rebuilds
 * the grid columns and binds the BindingSource to one of four accessor tables, chosen by dialog
 * type and the checked radio button. OK or a double-click stores the grid's row in m_selectedRow
 * and closes the form with DialogResult.OK. The caller then reads GetSelectedItem, whose column
 * depends on the same two choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.ELNETIA.EstimatingInterface.Resources;
using Sage.Business.ELNETIA;
using Sage.ELNETIA.EstimatingInterface.Data;
using Sage.ELNETIA.EstimatingInterface.Validation.Checks;
using System.Globalization;

namespace Sage.ELNETIA.EstimatingInterface.Validation
{
    internal class CostCodeCategoryListDlg : Form
    {
        /// <summary>
        /// Supplies the cost code length used for padding and expands bracketed description tokens
        /// in the title, label and column headers.
        /// </summary>
        private FormattingService m_fs = new FormattingService();

        /// <summary>
        /// Set only in the constructor, so the dialog stays in cost code or category mode for its
        /// whole lifetime.
        /// </summary>
        private DialogType m_dialogType;
        private ValidationDataAccessor m_dataAccessor;
        /// <summary>
        /// Null until OK or a double-click picks a row, and reset to null by every rebind, so
        /// switching lists discards an earlier pick.
        /// </summary>
        private DataRow m_selectedRow;
        /// <summary>
        /// Supplies JCExtra and JobCostPhase, which filter the job tables.
        /// </summary>
        private BaseValidationInfo m_validationInfo;

        /// <summary>
        /// Read once on Load and used as the width that phase column values are left-padded to.
        /// </summary>
        private int m_costCodeLength;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton StandardRadioButton;
        private System.Windows.Forms.RadioButton JobRadioButton;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OKButton;

        public CostCodeCategoryListDlg(DialogType dialogType, ValidationDataAccessor dataAccessor, BaseValidationInfo info)
        {
            m_dialogType = dialogType;
            m_dataAccessor = dataAccessor;
            m_validationInfo = info;

            InitializeComponent();
        }

        /// <summary>
        /// Returns an empty string when no row was picked, for example after Cancel. Otherwise it
        /// reads SPHASE or PHASE for cost codes, and SCAT or CAT for categories. Because a radio
        /// switch rebinds and clears the pick, the radio state seen here matches the table the row
        /// came from. The as cast yields null when the cell holds no string.
        /// </summary>
        public string GetSelectedItem()
        {
            // Parse out the results
            if (null == m_selectedRow)
            {
                return "";
            }

            if (DialogType.CostCode == m_dialogType)
            {
                if (StandardRadioButton.Checked)
                {
                    return m_selectedRow["SPHASE"] as string;
                }
                else
                {
                    return m_selectedRow["PHASE"] as string;
                }
            }
            else
            {
                if (StandardRadioButton.Checked)
                {
                    return m_selectedRow["SCAT"] as string;
                }
                else
                {
                    return m_selectedRow["CAT"] as string;
                }
            }
        }

        #region Event Handlers

        #region Buttons
        /// <summary>
        /// With full-row selection and MultiSelect off, the current cell's row is the highlighted
        /// row. When there is no current cell, for example when the filtered list is empty, a
        /// warning is shown and the dialog stays open.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (null != dataGridView1.CurrentCell)
            {
                setSelectedItem(dataGridView1.CurrentCell.RowIndex);
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(this, Strings.NoGridItemSelectedMsg, Strings.NoGridItemSelectedCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// No row is stored on this path, so GetSelectedItem returns an empty string afterwards.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region DataGridView
        /// <summary>
        /// A header double-click gives a RowIndex of -1. setSelectedItem then leaves the pick null,
        /// yet the dialog still closes with OK.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            setSelectedItem(e.RowIndex);
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// The pick is cleared first so that a negative, out-of-range or non-DataRowView index
        /// leaves null rather than a stale row. The index is a grid row, which lines up with the
        /// BindingSource's sorted and filtered view because the grid is bound to it.
        /// </summary>
        private void setSelectedItem(int index)
        {
            m_selectedRow = null;

            if (0 > index)
            {
                return;
            }

            if (index < bindingSource1.List.Count)
            {
                DataRowView v = bindingSource1[index] as DataRowView;
                if (null != v)
                {
                    m_selectedRow = v.Row;
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted literal of a DataView filter
        /// expression, and turns null into an empty literal. For example, O'Neil becomes O''Neil,
        /// giving PEXTRA = 'O''Neil'.
        /// </summary>
        private static string escapeFilterValue(string value)
        {
            return null == value ? "" : value.Replace("'", "''");
        }

        private void CostCodeCategoryListDlg_Load(object sender, EventArgs e)
        {
            m_costCodeLength = m_fs.GetCustomLength(FileType.JobCost, JobCostAttribute.CostCode);

            if (DialogType.CostCode == m_dialogType)
            {
                this.Text = m_fs.ReplaceDescriptions(Strings.ChooseCostCodeDlgTitle);
                // The resource label text is used as a format string with two placeholders. The
                // tokens for the chosen mode are substituted first, and ReplaceDescriptions then
                // expands them.
                label1.Text = m_fs.ReplaceDescriptions(string.Format(CultureInfo.CurrentCulture, label1.Text, "[18LP]", "[18L]"));
            }
            else
            {
                this.Text = m_fs.ReplaceDescriptions(Strings.ChooseCategoryDlgTitle);
                label1.Text = m_fs.ReplaceDescriptions(string.Format(CultureInfo.CurrentCulture, label1.Text, "[12LP]", "[12L]"));
            }


            doExecBindData();
        }

        /// <summary>
        /// Resets everything the previous binding set up. Columns are cleared and the
        /// CellFormatting handler is detached, so that it is attached at most once, because only
        /// the cost code branches re-attach it. Sort and filter are cleared so a job filter or sort
        /// naming another table's columns does not carry over.
        /// </summary>
        private void doExecBindData()
        {
            m_selectedRow = null;

            //  Clear the grid.
            dataGridView1.Columns.Clear();
            dataGridView1.CellFormatting -= new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);

            bindingSource1.Sort = null;
            bindingSource1.DataMember = null;
            bindingSource1.DataSource = null;
            bindingSource1.Filter = "";

            if (StandardRadioButton.Checked)
            {
                doExecStandardBindData();
            }
            else
            {
                doExecJobBindData();
            }
        }

        /// <summary>
        /// Two columns take 30% and 70% of the current client width; a 400-pixel grid gives 120 and
        /// 280. Standard cost codes are bound unsorted with the padding handler. Standard
        /// categories are bound sorted by SCAT without it.
        /// </summary>
        private void doExecStandardBindData()
        {
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());

            int gridWidth = dataGridView1.ClientRectangle.Width; // Available grid width

            if (DialogType.CostCode == m_dialogType)
            {
                dataGridView1.Columns[0].DataPropertyName = "SPHASE";
                dataGridView1.Columns[0].HeaderText = m_fs.ReplaceDescriptions("[18I]");
                dataGridView1.Columns[0].Name = "phaseDataGridViewTextBoxColumn";
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[0].Width = (int)(0.3f * gridWidth);
                dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dataGridView1.Columns[1].DataPropertyName = "SPDESC";
                dataGridView1.Columns[1].HeaderText = "Description";
                dataGridView1.Columns[1].Name = "descDataGridViewTextBoxColumn";
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[1].Width = (int)(0.7f * gridWidth);
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                bindingSource1.DataSource = m_dataAccessor.JCStdCostCodeTable;

                dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            }
            else // CategoryType
            {
                dataGridView1.Columns[0].DataPropertyName = "SCAT";
                dataGridView1.Columns[0].HeaderText = m_fs.ReplaceDescriptions("[12I]");
                dataGridView1.Columns[0].Name = "catDataGridViewTextBoxColumn";
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[0].Width = (int)(0.3f * gridWidth);

                dataGridView1.Columns[1].DataPropertyName = "SCDESC";
                dataGridView1.Columns[1].HeaderText = "Description";
                dataGridView1.Columns[1].Name = "catDescDataGridViewTextBoxColumn";
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[1].Width = (int)(0.7f * gridWidth);
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                bindingSource1.DataSource = m_dataAccessor.JCStdCatTable;
                bindingSource1.Sort = "SCAT ASC";
            }
        }

        /// <summary>
        /// Three columns are added here, and the category branch adds a fourth. Job rows are
        /// restricted to the validation info's extra, and for categories also to its phase. Widths
        /// are 20/30/50% for cost codes and 15/25/10/50% for categories; a 400-pixel grid gives 60,
        /// 100, 40 and 200 for categories.
        /// </summary>
        private void doExecJobBindData()
        {
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());

            int gridWidth = dataGridView1.ClientRectangle.Width; // Available grid width

            if (DialogType.CostCode == m_dialogType)
            {
                dataGridView1.Columns[0].DataPropertyName = "PEXTRA";
                dataGridView1.Columns[0].HeaderText = "Extra";
                dataGridView1.Columns[0].Name = "extraDataGridViewTextBoxColumn";
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[0].Width = (int)(0.2f * gridWidth);

                dataGridView1.Columns[1].DataPropertyName = "PHASE";
                dataGridView1.Columns[1].HeaderText = m_fs.ReplaceDescriptions("[18I]");
                dataGridView1.Columns[1].Name = "phaseDataGridViewTextBoxColumn";
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[1].Width = (int)(0.3f * gridWidth);
                dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dataGridView1.Columns[2].DataPropertyName = "PDESC";
                dataGridView1.Columns[2].HeaderText = "Description";
                dataGridView1.Columns[2].Name = "descDataGridViewTextBoxColumn";
                dataGridView1.Columns[2].ReadOnly = true;
                dataGridView1.Columns[2].Width = (int)(0.5f * gridWidth);
                dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                bindingSource1.DataSource = m_dataAccessor.JCCostCodeTable;
                // With JCExtra "A1", the filter reads PEXTRA = 'A1'.
                bindingSource1.Filter = "PEXTRA = '" + escapeFilterValue(m_validationInfo.JCExtra) + "'";

                dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            }
            else //Category
            {
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
                dataGridView1.Columns[0].DataPropertyName = "CEXTRA";
                dataGridView1.Columns[0].HeaderText = "Extra";
                dataGridView1.Columns[0].Name = "extraDataGridViewTextBoxColumn";
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[0].Width = (int)(0.15f * gridWidth);

                dataGridView1.Columns[1].DataPropertyName = "CPHASE";
                dataGridView1.Columns[1].HeaderText = m_fs.ReplaceDescriptions("[18I]");
                dataGridView1.Columns[1].Name = "phaseDataGridViewTextBoxColumn";
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[1].Width = (int)(0.25f * gridWidth);
                dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dataGridView1.Columns[2].DataPropertyName = "CAT";
                dataGridView1.Columns[2].HeaderText = m_fs.ReplaceDescriptions("[12I]");
                dataGridView1.Columns[2].Name = "catDataGridViewTextBoxColumn";
                dataGridView1.Columns[2].ReadOnly = true;
                dataGridView1.Columns[2].Width = (int)(0.1f * gridWidth);

                dataGridView1.Columns[3].DataPropertyName = "CDESC";
                dataGridView1.Columns[3].HeaderText = "Description";
                dataGridView1.Columns[3].Name = "descDataGridViewTextBoxColumn";
                dataGridView1.Columns[3].ReadOnly = true;
                dataGridView1.Columns[3].Width = (int)(0.5f * gridWidth);
                dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                bindingSource1.DataSource = m_dataAccessor.JCCatTable;
                // A row shows only when both its extra and its phase match the validation info.
                bindingSource1.Filter = "CEXTRA = '" + escapeFilterValue(m_validationInfo.JCExtra) + "' AND "
                                        + "CPHASE = '" + escapeFilterValue(m_validationInfo.JobCostPhase) + "'";
                bindingSource1.Sort = "CAT ASC";
            }

            // Column 0 is the extra column in both job layouts, so hiding it here covers cost
            // codes and categories alike.
            if (0 == m_validationInfo.JCExtra.Length)
            {
                // gets confusing to show the Extra column if everything contains blank extra.
                dataGridView1.Columns[0].Visible = false;
            }
        }

        /// <summary>
        /// Attached only while a cost code list is shown, and it acts only on the column named
        /// phaseDataGridViewTextBoxColumn. With a length of 6, "123" displays as three spaces
        /// followed by 123. A value already at least that long is left unchanged. Setting
        /// FormattingApplied keeps the grid from formatting the value again.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (null != e.Value)
            {
                //  If the column is the phaseDataGridViewTextBoxColumn...
                if (dataGridView1.Columns[e.ColumnIndex].Name == "phaseDataGridViewTextBoxColumn")
                {
                    //  Pad the value.
                    e.Value = e.Value.ToString().PadLeft(m_costCodeLength);

                    //  Indicate that formatting has been handled.
                    e.FormattingApplied = true;
                }
            }
        }

        #region Radio Button Event Handlers
        /// <summary>
        /// A switch unchecks one button and checks the other, so both handlers fire and the grid is
        /// rebuilt twice. Each rebuild starts from a full reset, so the second one gives the same
        /// result.
        /// </summary>
        private void StandardRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            doExecBindData();
        }

        private void JobRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            doExecBindData();
        }
        #endregion
        #endregion

        /// <summary>
        /// The components container owns bindingSource1, so disposing it releases the binding
        /// source as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their layout. StandardRadioButton is checked before its
        /// CheckedChanged handler is attached, so no binding happens during construction.
        /// AutoGenerateColumns is off, so only the columns added in code appear. The form's
        /// Location is bound two ways to the LastLocation_CostCodeCategoryListDlg setting, so a
        /// moved dialog reopens where it was left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostCodeCategoryListDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.StandardRadioButton = new System.Windows.Forms.RadioButton();
            this.JobRadioButton = new System.Windows.Forms.RadioButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // StandardRadioButton
            // 
            resources.ApplyResources(this.StandardRadioButton, "StandardRadioButton");
            this.StandardRadioButton.Checked = true;
            this.StandardRadioButton.Name = "StandardRadioButton";
            this.StandardRadioButton.TabStop = true;
            this.StandardRadioButton.UseVisualStyleBackColor = true;
            this.StandardRadioButton.CheckedChanged += new System.EventHandler(this.StandardRadioButton_CheckedChanged);
            // 
            // JobRadioButton
            // 
            resources.ApplyResources(this.JobRadioButton, "JobRadioButton");
            this.JobRadioButton.Name = "JobRadioButton";
            this.JobRadioButton.UseVisualStyleBackColor = true;
            this.JobRadioButton.CheckedChanged += new System.EventHandler(this.JobRadioButton_CheckedChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.GhostWhite;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.DataSource = this.bindingSource1;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CostCodeCategoryListDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.JobRadioButton);
            this.Controls.Add(this.StandardRadioButton);
            this.Controls.Add(this.label1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", Properties.Settings.Default, "LastLocation_CostCodeCategoryListDlg", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = Properties.Settings.Default.LastLocation_CostCodeCategoryListDlg;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CostCodeCategoryListDlg";
            this.Load += new System.EventHandler(this.CostCodeCategoryListDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
