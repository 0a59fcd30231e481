using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingServices.GL.Model;
using VelreLor.AccountingServices.Interfaces.Service.AR;
using VelreLor.JCSetup.Properties;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// The billing page of the job setup window: the job's customer, tax group and revenue account, each picked
    /// from its F4 list and checked against it.
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupBillingInfoPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCJobSetupBillingInfoPageViewModel(JCJobSetupViewModel setupViewModel)
            : base("Billing Info", "JOB/billing_info.htm", "Customer", "RevenueAccountJREVACC", "BillingMethod")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCJobSetupViewModel SetupViewModel { get; private set; }

        /// <summary>The job's billing method (see JCJobBillingMethodEnum).</summary>
        public short BillingMethod
        {
            get { return SetupViewModel.Model == null ? (short)0 : SetupViewModel.Model.BillingMethod; }
        }

        /// <summary>True when AR is there to charge finance charges.</summary>
        public bool UsingFinanceCharges
        {
            get { return SetupViewModel.DataFileExists("ARM"); }
        }

        /// <summary>The AR customers (the F4 list of the customer).</summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadCustomerListItemsAsync()
        {
            try
            {
                return (await SetupViewModel.Container.Resolve<IARService>().GetSubsetARCustomerListAsync())
                    .ToDictionary(c => c.Customer, c => new Dictionary<string, string> { { "Customer", c.Customer }, { "Name", c.Name } });
            }
            catch (Exception ex)
            {
                SetupViewModel.OnHandleException(ex, Resources.IDS_CUSTOMERLIST_FAILED);
                return new Dictionary<string, Dictionary<string, string>>();
            }
        }

        /// <summary>The TX tax groups (the F4 list of the tax group).</summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadTaxGroupListItemsAsync()
        {
            try
            {
                return (await SetupViewModel.GetAllTXTaxGroupListAsync())
                    .ToDictionary(t => t.TaxGroup, t => new Dictionary<string, string> { { "Tax Group", t.TaxGroup }, { "Description", t.Description } });
            }
            catch (Exception ex)
            {
                SetupViewModel.OnHandleException(ex, Resources.IDS_TAXGROUPLIST_FAILED);
                return new Dictionary<string, Dictionary<string, string>>();
            }
        }

        /// <summary>The GL revenue accounts (the F4 list of the revenue account).</summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadRevenueAccountListItemsAsync()
        {
            try
            {
                return (await SetupViewModel.GetAllGLAccountListAsync())
                    .Where(a => !SetupViewModel.GlUsingControlAccountTypes || (a.ControlAccount && a.ControlAccountType == ControlAccountType.Revenue))
                    .ToDictionary(a => a.PrimaryKey, a => new Dictionary<string, string> { { "Account", a.PrimaryKey }, { "Title", a.Title } });
            }
            catch (Exception ex)
            {
                SetupViewModel.OnHandleException(ex, Resources.IDS_GLACCOUNTLIST_FAILED);
                return new Dictionary<string, Dictionary<string, string>>();
            }
        }

        /// <summary>Takes the customer when AR has it, else sets the error of the field.</summary>
        public async Task ValidateARCustomerAsync(string customer)
        {
            if (await Check("Customer", customer, LoadCustomerListItemsAsync, Resources.IDS_INVALID_CUSTOMER))
            {
                SetupViewModel.Model.Customer = customer;
            }
        }

        /// <summary>Takes the tax group when TX has it, else sets the error of the field.</summary>
        public async Task ValidateARTaxGroupAsync(string taxGroup)
        {
            await Check("TaxGroup", taxGroup, LoadTaxGroupListItemsAsync, Resources.IDS_TAXGROUP_INVALID);
        }

        /// <summary>Takes the revenue account when GL has it, else sets the error of the field.</summary>
        public async Task ValidateRevenueAccountAsync(string account)
        {
            if (await Check("RevenueAccount", account, LoadRevenueAccountListItemsAsync, Resources.IDS_VALIDATION_REVENUEACCOUNT_INVALID))
            {
                SetupViewModel.Model.RevenueAccountJREVACC = account;
            }
        }

        private async Task<bool> Check(string field, string value, Func<Task<Dictionary<string, Dictionary<string, string>>>> list, string error)
        {
            if ((await list()).ContainsKey(value ?? string.Empty))
            {
                ClearError(field);
                RaisePropertyChanged(field);
                return true;
            }

            SetError(field, String.Format(CultureInfo.InvariantCulture, error, value));
            return false;
        }
    }
}
