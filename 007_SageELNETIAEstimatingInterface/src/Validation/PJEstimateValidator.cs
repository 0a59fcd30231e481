namespace Sage.ELNETIA.EstimatingInterface.Validation
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Sage.ELNETIA.EstimatingInterface.Data;
	using Sage.ELNETIA.EstimatingInterface.Resources;
	using Sage.ELNETIA.EstimatingInterface.Validation.Checks;

	using Sage.Diagnostics;
	using Sage.StringUtility.ComCallableWrappers;
	using Sage.StringUtility.Reports;


	/// <summary>
	/// The class <c>PJEstimateValidator</c> class is the main point for
	/// the validation of estimate data while exporting to (or importing from)
	/// the corresponding Job.
	/// </summary>

	public class PJEstimateValidator : IDisposable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PJEstimateValidator"/> class.
		/// </summary>
		/// <param name="dataAccessor">It abstract the retrieving of JC data.</param>
		/// <param name="parent">It only serves as the parent of message boxes
		/// displayed.</param>
		/// <param name="auditLog">It is the audit log to which to add auditing
		/// entries.</param>

		public PJEstimateValidator(ValidationDataAccessor dataAccessor, Form parent, EstimatingPJAuditLog auditLog)
		{
			// Only the data accessor is checked for null; parent and audit log are stored as
			// given, and every Validate call writes to the audit log.
			Sage.Diagnostics.ArgumentValidator.ValidateNonNullReference(
				dataAccessor, "dataAccessor", "PJEstimateValidator");

			m_validationDataAccessor = dataAccessor;
			m_validationAuditLog = auditLog;

			// The validation checks are executed in the order they are added
			// to the list.

			m_validationChecks.Add(new ExtraLengthCheck(
				m_validationDataAccessor, parent, auditLog));

			// Runs after ExtraLengthCheck, so the cost code checks see an extra that may already
			// have been shortened or replaced.
			m_validationChecks.Add(new InvalidCostCodeCheck(
				m_validationDataAccessor, parent, auditLog));

			m_validationChecks.Add(new InvalidCostCodeFormatCheck(
				m_validationDataAccessor, parent, auditLog));

			// The category check is added only when job cost categories are in use; when it is
			// left out, the remaining checks still run in the same relative order.
			if (dataAccessor.UseJCCategory)
			{
				m_validationChecks.Add(new InvalidCategoryCheck(
					m_validationDataAccessor, parent, auditLog));
			}

			m_validationChecks.Add(new CategoryUnitDescriptionCheck(
				m_validationDataAccessor, parent, auditLog));

			// Reload picks up settings stored since the last run; Dispose saves them back, so
			// anything changed in between outlives this instance.
			Properties.Settings.Default.Reload();

			// These fields are static and shared by every instance and every check, so building a
			// new validator also clears the prompt state of any other instance.
			m_validationMode = ValidationMode.Fix;
			m_hasShownFixableDlg = false;
			m_hasShownNonFixableDlg = false;
			m_shouldStopProcess = false;
		}
		#region IDisposable
		/// <summary>
		/// Performs application-defined tasks associated with freeing,
		/// releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			Properties.Settings.Default.Save();
		}
		#endregion
		/// <summary>
		/// Resets the internal state of the object. This method should
		/// be called everytime a new validation is about to happen.
		/// </summary>
		public void Reset()
		{
			// Clears each check's map of corrected values, so a fix chosen during the previous
			// validation is not reused for the next estimate.
			foreach (BaseValidationCheck v in m_validationChecks)
			{
				v.Reset();
			}

			// Puts the static prompt state back to the start, so both the fixable and the
			// non-fixable dialog can appear once more.
			m_validationMode = ValidationMode.Fix;
			m_hasShownFixableDlg = false;
			m_hasShownNonFixableDlg = false;
			m_shouldStopProcess = false;
		}
		/// <summary>
		/// Validates an item.
		/// </summary>
		/// <param name="itemInfo">The item information.</param>
		/// <returns>A boolean value indicating whether the validation
		/// succeeded or not.</returns>
		internal bool Validate(ItemValidationInfo itemInfo)
		{
			// Every check runs even after one fails, so one item can log several problems; the
			// loop ends early only once the user has chosen to stop.
			bool val = true;

			// Used only as a tag in the audit entries, for example "[Phase='01', Item='100']".
			String itemImfo =
				String.Format(
				System.Globalization.CultureInfo.CurrentCulture,
				"[Phase='{0}', Item='{1}']",
				itemInfo.Item.PhaseCode, itemInfo.Item.ItemCode);

			m_validationAuditLog.AddAuditEntry(
				"Validate() Item method preparing to execute. " + itemImfo);

			foreach (BaseValidationCheck check in m_validationChecks)
			{
				// The stop flag can be set by a dialog shown inside an earlier check, so it is
				// read again before each check starts.
				if (ShouldStopProcess)
				{
					break;
				}

				if (!check.Validate(itemInfo))
				{
					m_validationAuditLog.AddAuditEntry(
						String.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						"Validate() Item step '{0}' failed {1}",
						check.Name, itemImfo));

					val = false;
				}
			}

			if (val)
			{
				m_validationAuditLog.AddAuditEntry(
					"Validate() Item method successful " + itemImfo);
			}
			else
			{
				m_validationAuditLog.AddAuditEntry(
					"Validate() Item method failed " + itemImfo);
			}

			return val;
		}

		/// <summary>
		/// Validates an Addon.
		/// </summary>
		/// <param name="addonInfo">The Addon information.</param>
		/// <returns>A boolean value indicating whether the validation
		/// succeeded or not.</returns>

		internal bool Validate(AddonValidationInfo addonInfo)
		{
			// Uses the same loop as the item overload; most checks return true at once for
			// add-ons, because they only act on item information.
			bool val = true;

			String addonInfoStr =
				String.Format(
				System.Globalization.CultureInfo.CurrentCulture,
				"[Number='{0}', Description='{1}']",
				addonInfo.Addon.Number,
				addonInfo.Addon.Description);

			m_validationAuditLog.AddAuditEntry(
				"Validate() Addon method preparing to execute. "
				+ addonInfoStr);

			foreach (BaseValidationCheck check in m_validationChecks)
			{
				if (ShouldStopProcess)
				{
					break;
				}

				if (!check.Validate(addonInfo))
				{
					m_validationAuditLog.AddAuditEntry(
						String.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						"Validate() Addon step '{0}' failed {1}",
						check.Name, addonInfoStr));

					val = false;
				}
			}

			// DidChange is logged on both paths, since a check can change the add-on even when the
			// validation as a whole fails.
			if (val)
			{
				m_validationAuditLog.AddAuditEntry(
					String.Format(
					System.Globalization.CultureInfo.CurrentCulture,
					"Validate() Addon method successful and " +
					"DidChange='{0}'.{1}",
					addonInfo.DidChange, addonInfoStr));
			}
			else
			{
				m_validationAuditLog.AddAuditEntry(
					String.Format(
					System.Globalization.CultureInfo.CurrentCulture,
					"Validate() Addon method failed and DidChange='{0}'.{1}",
					addonInfo.DidChange, addonInfoStr));
			}

			return val;
		}

		/// <summary>
		/// Setup the columns and the styles that the report will use.
		/// </summary>
		/// <param name="report">The report which will use this setup.</param>

		private void setupGridStyles(DataGridReporter report)
		{
			// Adds four columns that the index-based setup below depends on; adding or removing
			// one here shifts every index after it.
			report.ViewColumns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn());
			report.ViewColumns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn());
			report.ViewColumns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn());
			report.ViewColumns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn());

			//
			// PhaseItemDataGridViewTextBoxColumn
			//
			report.ViewColumns[0].DataPropertyName = "Phase_Item";
			report.ViewColumns[0].HeaderText = Strings.ColumnHeaderPhase_Item;
			report.ViewColumns[0].Name = "phaseItemDataGridViewTextBoxColumn";
			report.ViewColumns[0].ReadOnly = true;
			report.ViewColumns[0].Width = 120;

			//
			// DataGridViewTextBoxColumn2
			//
			report.ViewColumns[1].DataPropertyName = "CostCode_Category";
			report.ViewColumns[1].HeaderText = Strings.ColumnHeaderCostCode_Category;
			report.ViewColumns[1].Name = "costCodeCategoryDataGridViewTextBoxColumn";
			report.ViewColumns[1].ReadOnly = true;
			report.ViewColumns[1].Width = 120;

			//
			// DataGridViewTextBoxColumn3
			//
			report.ViewColumns[2].DataPropertyName = "Problem";
			report.ViewColumns[2].HeaderText = Strings.ColumnHeaderProblem;
			report.ViewColumns[2].Name = "problemCodeDataGridViewTextBoxColumn";
			report.ViewColumns[2].ReadOnly = true;
			report.ViewColumns[2].Width = 220;

			//
			// DataGridViewTextBoxColumn4
			//
			report.ViewColumns[3].DataPropertyName = "Resolution";
			report.ViewColumns[3].HeaderText = Strings.ColumnHeaderResolution;
			report.ViewColumns[3].Name = "resolutionCodeDataGridViewTextBoxColumn";
			report.ViewColumns[3].ReadOnly = true;
			report.ViewColumns[3].Width = 220;

			report.Options.SetupColumns(new System.Windows.Forms.DataGridViewColumn[]{
								report.ViewColumns[0],
								report.ViewColumns[1],
								report.ViewColumns[2],
								report.ViewColumns[3]});

			// These fractions (0.2, 0.2, 0.3, 0.3) add up to 1 and replace the 0.15/0.35 split
			// that ShowReport first passes in its TableOptions.
			report.Options.Columns[0].Width = 0.2f;
			report.Options.Columns[1].Width = 0.2f;
			report.Options.Columns[2].Width = 0.3f;
			report.Options.Columns[3].Width = 0.3f;

			report.Options.ForceSmallFonts();
		}

		/// <summary>
		/// Shows the validation report to the user.
		/// </summary>
		/// <param name="estimateName">
		/// Name of the estimate.</param>

		public void ShowReport(String estimateName)
		{
			// When no errors were logged, nothing is shown at all, not even an empty report.
			if (m_validationDataAccessor.ValidationErrors.Count > 0)
			{
				String description =
					String.Format(
					System.Globalization.CultureInfo.CurrentCulture,
					Strings.ReportDescription,
					m_validationDataAccessor.JCJobId,
					m_validationDataAccessor.JCJobDescription,
					estimateName);

				// No culture is passed here, unlike the description above, so the current culture
				// is used by default.
				String caption =
					String.Format(
					Strings.ReportCaption,
					m_validationDataAccessor.JCJobId,
					m_validationDataAccessor.JCJobDescription,
					estimateName);

				TableOptions options = new TableOptions();
				options.Columns.Add(new ColumnDef(
					Strings.ColumnHeaderPhase_Item, 0.15f));
				options.Columns.Add(new ColumnDef(
					Strings.ColumnHeaderCostCode_Category, 0.15f));
				options.Columns.Add(new ColumnDef(
					Strings.ColumnHeaderProblem, 0.35f));
				options.Columns.Add(new ColumnDef(
					Strings.ColumnHeaderResolution, 0.35f));
				options.TableCaption = caption;

				DataGridReporter report =
					new DataGridReporter(
					m_validationDataAccessor.ValidationErrors, options);

				// Must run after the reporter is created and before Show, because it rebuilds the
				// columns the reporter displays.
				this.setupGridStyles(report);

				report.Show(Strings.ReportName, description);
			}
		}

		/// <summary>
		/// Shows a message box warning the user about the error setting, if any
		/// and the validation's behavior.
		/// </summary>
		/// <param name="canBeFixed">True if the error being validated can be
		/// fixed.</param>

		public static void ShowValidationErrorDlg(bool canBeFixed)
		{
			// After the user cancels, no more dialogs appear for the rest of the run.
			if (ShouldStopProcess)
			{
				// If already asked once; return right away.
				return;
			}

			// Once the mode is ReportOnly, neither dialog appears again; the fixable dialog asks
			// at most once per run.
			if (CurrentValidationMode == ValidationMode.Fix)
			{
				if (canBeFixed && m_hasShownFixableDlg == false)
				{
					if (MessageBox.Show(
						Strings.FixableErrorMessage,
						Strings.FixableErrorCaption,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.No)
					{
						// User chooses not to fix anything, so change
						// to report-mode.
						m_validationMode = ValidationMode.ReportOnly;
					}

					m_hasShownFixableDlg = true;
				}
				else if (canBeFixed == false && m_hasShownNonFixableDlg == false)
				{
					// Here Yes means stop the whole process and No means keep going in report-only
					// mode, so the button meanings differ from the fixable dialog.
					if (MessageBox.Show(
						Strings.NonFixableErrorMessage,
						Strings.NonFixableErrorCaption,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Canceled by user
						m_shouldStopProcess = true;
					}
					else
					{
						// continue, just with no error fix.
						m_validationMode = ValidationMode.ReportOnly;
					}

					m_hasShownNonFixableDlg = true;
				}
			}
		}

		/// <summary>
		/// Confirms whether the user actually wants to cancel the validation
		/// process. If he acknowledges that he wants to cancel, the validation
		/// mode is changed to report-only.
		/// </summary>
		
		public static bool ConfirmCancelValidationMessage()
		{
			// Only the mode changes; ShouldStopProcess stays false, so the remaining checks still
			// run and log their problems.
			if (DialogResult.Yes ==
				MessageBox.Show(
				Strings.CancelValidationMsg,
				Strings.CancelValidationCaption,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question))
			{
				m_validationMode = ValidationMode.ReportOnly;
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Gets the validation mode.
		/// </summary>
		/// <value>The validation mode.</value>
		
		internal static ValidationMode CurrentValidationMode
		{
			get
			{
				return m_validationMode;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the process should stop.
		/// </summary>
		/// <value><c>true</c> if the process should stop.</value>
		
		internal static bool ShouldStopProcess
		{
			get { return m_shouldStopProcess; }
			set { m_shouldStopProcess = value; }
		}

        /// <summary>
        /// Static state is shared across every validator and check and is cleared only by the
        /// constructor or Reset.
        /// </summary>
        private static ValidationMode m_validationMode = ValidationMode.Fix;
        private static bool m_hasShownFixableDlg;
		private static bool m_hasShownNonFixableDlg;
        private static bool m_shouldStopProcess;

		private ValidationDataAccessor m_validationDataAccessor;
        private List<BaseValidationCheck> m_validationChecks = new List<BaseValidationCheck>();
		private EstimatingPJAuditLog m_validationAuditLog;
	}
}
