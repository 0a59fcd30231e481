/*
 * Decides whether a commitment, job or vendor may be deleted, or a commitment's vendor changed, by
 * looking up related lien waivers, certified reports and miscellaneous compliance items through
 * the injected repository. Each check returns true at once when the application it tests for is
 * not installed. Otherwise the first kind of record found stops the check, returns false and
 * stores a formatted reason in _message, which GetCanDeleteMessage returns. A true result leaves
 * the previous text in place, so the message should be read right after a false result.
 */
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using VelraZo.ApplicationAccessor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.JC.Common
{
	public class JCCanDeleteCompliance : IJCCanDeleteCompliance, IDisposable
	{
		private readonly IJCMasterRepository JCMRepository;

		/// <summary>
		/// Both formats take the item's descriptor as {0} and the blocking record kind as {1}, and
		/// each result passes through RepTermCodeWrapper.ReplaceCustomDescriptions before it is
		/// stored.
		/// </summary>
		private readonly String _cantChangeVendorFormat= "The vendor cannot be changed because this {0} has {1}.";

		private readonly String _cantDeleteformat = "This {0} cannot be deleted because it has {1}.";
		
		private readonly string _certifiedReportsText = "certified reports";

		private readonly string _jobMiscItemsText = "miscellaneous [16] compliance items";

		private readonly string _lienWaiversText = "lien waivers";

		private readonly string _vendorText = "vendor";

		/// <summary>
		/// Shared by all checks on this instance; it starts empty and is overwritten only when a
		/// check returns false.
		/// </summary>
		private string _message = String.Empty;

		private enum CommitmentAction
		{
			None = 0,

			DeleteCommitment = 1,

			ChangeVendorOnCommitment = 2
		}

		public JCCanDeleteCompliance(IJCMasterRepository jcMasterRepository)
		{
			JCMRepository = jcMasterRepository ?? throw new ArgumentNullException("jcMasterRepository");
		}

		~JCCanDeleteCompliance()
		{
			Dispose(false);
		}
		
		/// <summary>
		/// Looks up the commitment's vendor and jobs, then scans every job for lien waivers before
		/// scanning any job for certified reports, so lien waivers decide the message when both
		/// exist. Only records whose Commitment equals this commitment count, not every record for
		/// the job and vendor.
		/// </summary>
		private bool _CanDeleteCommitment(string commitment, CommitmentAction action)
		{
			bool applicationInstalled = ApplicationAccessor.IsApplicationInstalled("AP");
			if (!applicationInstalled)
			{
				return true;
			}
			string text = string.Empty;
			switch (action)
			{
			case CommitmentAction.DeleteCommitment:
			{
				text = _cantDeleteformat;
				break;
			}
			case CommitmentAction.ChangeVendorOnCommitment:
			{
				text = _cantChangeVendorFormat;
				break;
			}
			}
			string vendorID = JCMRepository.GetVendorOnCommitment(commitment);
			IEnumerable<string> jobsOnCommitment = JCMRepository.GetJobsOnCommitment(commitment);
			foreach (string job in jobsOnCommitment)
			{
				// Lien waivers are fetched with forceRefresh set to true, while certified reports
				// below are fetched without that argument.
				if (Enumerable.Any(JCMRepository.GetAllLienWaiversByJobVendor(job, vendorID, forceRefresh: true), (ILienWaiverCompliance x) => x.Commitment == commitment))
				{
					_message = RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format(text, "[20]", _lienWaiversText));
					return false;
				}
			}
			foreach (string job in jobsOnCommitment)
			{
				if (Enumerable.Any(JCMRepository.GetAllCertifiedReportsByJobVendor(job, vendorID), (ICertifiedReport x) => x.Commitment == commitment))
				{
					_message = RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format(text, "[20]", _certifiedReportsText));
					return false;
				}
			}
			return true;
		}

		public bool CanChangeVendorOnCommitment(string commitment)
		{
			return _CanDeleteCommitment(commitment, CommitmentAction.ChangeVendorOnCommitment);
		}

		public bool CanDeleteCommitment(string commitment)
		{
			return _CanDeleteCommitment(commitment, CommitmentAction.DeleteCommitment);
		}

		/// <summary>
		/// Tests lien waivers, then certified reports, then miscellaneous items for the job, and
		/// stops at the first kind that has any records.
		/// </summary>
		public bool CanDeleteJob(string job)
		{
			bool isApplicationInstalled = ApplicationAccessor.IsApplicationInstalled("AP");
			if (!isApplicationInstalled)
			{
				return true;
			}
			string cantDeleteformat = _cantDeleteformat;
			if (Enumerable.Count(JCMRepository.GetLienWaiversByJob(job, true)) > 0)
			{
				_message = RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format(cantDeleteformat, "[16]", _lienWaiversText));
				return false;
			}
			if (Enumerable.Count(JCMRepository.GetAllCertifiedReportsByJob(job)) > 0)
			{
				_message = RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format(cantDeleteformat, "[16]", _certifiedReportsText));
				return false;
			}
			if (Enumerable.Count(JCMRepository.GetAllJobMiscByJob(job)) > 0)
			{
				_message = RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format(cantDeleteformat, "[16]", _jobMiscItemsText));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gated on the JC application rather than AP. For example, a vendor with lien waivers
		/// yields "This vendor cannot be deleted because it has lien waivers." before custom
		/// descriptions are replaced.
		/// </summary>
		public bool CanDeleteVendor(string vendor)
		{
			bool isApplicationInstalled = ApplicationAccessor.IsApplicationInstalled("JC");
			if (!isApplicationInstalled)
			{
				return true;
			}
			if (Enumerable.Count(JCMRepository.GetLienWaiversByVendor(vendor)) > 0)
			{
				_message = RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format(_cantDeleteformat, _vendorText, _lienWaiversText));
				return false;
			}
			if (Enumerable.Count(JCMRepository.GetAllCertifiedReportsByPrimaryVendor(vendor)) > 0)
			{
				_message = RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format(_cantDeleteformat, _vendorText, _certifiedReportsText));
				return false;
			}
			if (Enumerable.Count(JCMRepository.GetAllJobMiscByPrimaryVendor(vendor)) > 0)
			{
				_message = RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format(_cantDeleteformat, _vendorText, _jobMiscItemsText));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes each secondary vendor the repository lists for the commitment with its own
		/// Remove call; it makes no installed-application check and sets no message.
		/// </summary>
		public void DeleteSecondaryVendorsForCommitment(string commitment)
		{
			foreach (JCSecondaryVendor item in JCMRepository.GetSecondaryVendors(commitment))
			{
				JCMRepository.Remove(item);
			}
		}

		public string GetCanDeleteMessage()
		{
			return _message;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose calls this with true and the finalizer with false; it releases nothing itself.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
