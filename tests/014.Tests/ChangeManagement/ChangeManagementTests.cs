/*
 * Runs the change management services against a new Company per test, resolving them from the
 * container that CMCompany.Seed returns, and checks results through the services' own read calls
 * and through the raw table rows. Three helpers build the shared inputs: CreateChangeRequest saves
 * a base request on job J-100, SaveLaborLine adds or rewrites one labor pricing line on it, and
 * SaveCCO saves a commitment change order. A pricing line, a detail tab or notes carry the
 * request's header stamp, so the tests read that stamp right before each save, and two tests show
 * that a stale stamp is refused.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using Unity;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The change management jobs through the container: change requests and their tabs, pricing lines with
    /// their totals and JC transactions, the change request lookups, owner and commitment change orders.
    /// </summary>
    public class ChangeManagementTests
    {
        /// <summary>
        /// Saves a base change request on job J-100 with the given number and status and returns
        /// the index the save hands back, which every later call on that request takes.
        /// </summary>
        private static double CreateChangeRequest(IUnityContainer services, string number, string status)
        {
            return services.Resolve<IPJDCRSaveBaseChangeRequestService>().SaveBaseChangeRequest(new PJDBaseChangeRequestDTO
            {
                JobNumber = "J-100", JobIndex = 1, ChangeRequestNumber = number, Description = "Extra footing", Date = new DateTime(2026, 12, 1),
                Status = status, Source = "None", ToContact = CMCompany.Ann,
            });
        }

        /// <summary>
        /// Saves one labor line priced at 50 and costing 40 per unit, so 10 units give a price of
        /// 500 and an estimate of 400; detailIndex 0 asks for a new line, while the CDID of a
        /// stored line makes the same call rewrite that line.
        /// </summary>
        private static void SaveLaborLine(IUnityContainer services, double changeRequestIndex, double detailIndex, double quantity, string vendorContact = null)
        {
            IPJDCRGridLineService gridLines = services.Resolve<IPJDCRGridLineService>();
            // The line starts from the service's blank line for this request and is then filled in
            // field by field before the save.
            PJDCRPricingGridLineDTO line = gridLines.NewPricingGridLine(changeRequestIndex);
            line.Change_Request_Detail_Index = detailIndex;
            // The header stamp is read at each call, so a second call after an earlier save still
            // carries the request's latest stamp.
            line.CR_DateTimeStamp = services.Resolve<IPJChangeRequestFullService>().GetCRHeader(changeRequestIndex).DateTimeStamp;
            line.Cost_Code = "01-100";
            line.Description = "Excavate footing";
            line.Type = 0;
            line.Pricing_Method = 1;
            line.Quantity = quantity;
            line.Labor_Category = "L";
            // Both quantities take the same value, so the asserted totals hold whichever of the
            // two the pricing reads.
            line.Labor_Quantity = quantity;
            line.Labor_Price_Per_Unit = 50;
            line.Labor_Cost_Per_Unit = 40;
            // Stays null unless a caller passes one; only the vendor contact test does.
            line.VendorContact = vendorContact;
            gridLines.SavePricingGridLine(line);
        }

        [Fact]
        public void Change_request_is_created_with_its_subtotal_add_on_totals_and_contact()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);

                double index = CreateChangeRequest(services, "1", "Not issued");

                PJDCRHeaderDTO header = services.Resolve<IPJChangeRequestFullService>().GetCRHeader(index);
                Assert.Equal("1", header.Number);
                Assert.Equal("Not issued", header.Status);
                // Creating the request also writes exactly one add-on row and one totals row,
                // before any pricing line exists.
                Assert.Single(company.Rows("PJD_DOCUMENT_ADD_ON"));
                Assert.Single(company.Rows("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL"));
                Assert.Equal(CMCompany.Ann, services.Resolve<IPJChangeRequestFullService>().GetCRChangeRequestTabData(index).ToContact);
            }
        }

        [Fact]
        public void Change_request_created_as_the_company_s_term_Potential_keeps_that_status()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);

                double index = CreateChangeRequest(services, "1", "Potential");

                Assert.Equal("Potential", services.Resolve<IPJChangeRequestFullService>().GetCRHeader(index).Status);
                // Besides the status text read back, the stored row holds the status as the short
                // code 2.
                Assert.Equal((short)2, company.Rows("PJD_DOCUMENT_CHANGE_REQUEST").Single()["CESTAT"]);
            }
        }

        [Fact]
        public void Change_request_tab_is_edited_read_and_the_request_deleted_with_its_rows()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double index = CreateChangeRequest(services, "1", "Not issued");

                // The tab save renumbers the request to 1A, moves it to Potential and adds a From
                // contact, all checked through the tab read below.
                services.Resolve<IPJDCRSaveChangeRequestTabService>().SaveChangeRequestTab(new PJDBaseChangeRequestDTO
                {
                    ChangeRequestIndex = index, JobNumber = "J-100", JobIndex = 1, ChangeRequestNumber = "1A", Description = "Deeper footing",
                    Date = new DateTime(2026, 12, 2), Status = "Potential", Source = "None", ToContact = CMCompany.Ann, FromContact = CMCompany.Bob,
                });
                PJDCRChangeRequestTabDTO tab = services.Resolve<IPJChangeRequestFullService>().GetCRChangeRequestTabData(index);
                Assert.Equal("1A", tab.Number);
                Assert.Equal("Potential", tab.Status);
                Assert.Equal(CMCompany.Bob, tab.FromContact);
                // With 1A now in use on job index 1, the next number offered is 1B.
                Assert.Equal("1B", services.Resolve<IPJChangeRequestNextNumberService>().GetNextNumber(1));

                // Deleting the request removes its own row and its add-on and contact rows too, as
                // the three empty tables below show.
                services.Resolve<IPJChangeRequestFullService>().DeleteChangeRequest(new PJDChangeRequestDeleteDTO { ChangeRequestIndex = index });

                Assert.Empty(company.Rows("PJD_DOCUMENT_CHANGE_REQUEST"));
                Assert.Empty(company.Rows("PJD_DOCUMENT_ADD_ON"));
                Assert.Empty(company.Rows("PJD_DOCUMENT_DOCUMENT_CONTACT"));
            }
        }

        [Fact]
        public void Pricing_line_sets_the_totals_and_enters_its_JC_change_management_transaction()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double index = CreateChangeRequest(services, "1", "Not issued");

                // 10 units at 50 and 40 per unit give the 500 price and 400 estimate asserted
                // below.
                SaveLaborLine(services, index, 0, 10);

                PJDCRHeaderDTO header = services.Resolve<IPJChangeRequestFullService>().GetCRHeader(index);
                Assert.Equal(500, header.Total_Price);
                // The estimate comes back as text, unlike the numeric price.
                Assert.Equal("400", header.Total_Estimate);
                Assert.Equal(500, services.Resolve<IPJDAddOnService>().GetAddOnList(index).Single().Price);
                // The line enters exactly one JC transaction, under the line's cost code and for
                // the 500 price rather than the 400 cost.
                var transaction = company.Rows("JCT_NEW_TRANSACTION").Single();
                Assert.Equal("01-100", ((string)transaction["TPHASE"]).Trim());
                Assert.Equal(500, (double)transaction["TAMOUNT"]);
            }
        }

        [Fact]
        public void Not_issued_request_s_price_goes_to_its_not_issued_bucket()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double index = CreateChangeRequest(services, "1", "Not issued");

                SaveLaborLine(services, index, 0, 10);

                var request = company.Rows("PJD_DOCUMENT_CHANGE_REQUEST").Single();
                // The 500 price lands in CENIPR, the request's not-issued column, and CEAPPR stays
                // 0.
                Assert.Equal(new[] { 500d, 0d }, new[] { (double)request["CENIPR"], (double)request["CEAPPR"] });
            }
        }

        [Fact]
        public void Change_request_details_list_the_stored_lines_and_the_views_sort_by_their_columns()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double index = CreateChangeRequest(services, "1", "Not issued");
                SaveLaborLine(services, index, 0, 10);
                IPJChangeRequestDetailSQLService details = services.Resolve<IPJChangeRequestDetailSQLService>();

                Assert.Equal("Excavate footing", details.GetChangeRequestDetailList(new PJChangeRequestDetailSearchDTO { ChangeRequestIndex = index }).Items.Single().Description);
                // Each view takes a sort field naming one of its columns; the single line's totals
                // show in both views.
                Assert.Equal(500, details.GetChangeRequestDetailLumpSumView(new PJCRPriceCostEstimateListDTO { ChangeRequestIndex = index, SortField = "TotalPrice" }).Single().Total_Price);
                Assert.Equal(500, details.GetChangeRequestDetailTimeAndMaterialsView(new PJCRPriceCostEstimateListDTO { ChangeRequestIndex = index, SortField = "LaborPrice" }).Single().Labor_Price);
            }
        }

        [Fact]
        public void Totals_are_recalculated_when_a_line_changes()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double index = CreateChangeRequest(services, "1", "Not issued");
                SaveLaborLine(services, index, 0, 10);
                // CDID of the line just saved, passed back below so the helper rewrites that line
                // instead of adding one.
                double detailIndex = (double)company.Rows("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL").Single()["CDID"];

                // Rewriting at 4 units replaces the totals with 200 and 160; had the line been
                // added, they would read 700 and 560.
                SaveLaborLine(services, index, detailIndex, 4);

                PJDCRHeaderDTO header = services.Resolve<IPJChangeRequestFullService>().GetCRHeader(index);
                Assert.Equal(200, header.Total_Price);
                Assert.Equal("160", header.Total_Estimate);
            }
        }

        [Fact]
        public void New_pricing_line_keeps_its_vendor_contact()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double index = CreateChangeRequest(services, "1", "Not issued");

                SaveLaborLine(services, index, 0, 10, CMCompany.Bob);

                double detailIndex = (double)company.Rows("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL").Single()["CDID"];
                // The vendor contact is stored as a document contact row keyed by the detail's
                // CDID.
                Assert.Contains(company.Rows("PJD_DOCUMENT_DOCUMENT_CONTACT"), r => Convert.ToDouble(r["DID"]) == detailIndex && ((string)r["DCID"]).Trim() == CMCompany.Bob);
            }
        }

        [Fact]
        public void Change_request_lookups_count_the_unapproved_and_find_a_number_in_use()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                CreateChangeRequest(services, "1", "Not issued");

                IPJChangeRequestSQLService lookups = services.Resolve<IPJChangeRequestSQLService>();
                // The one Not issued request counts as unapproved, and only its own number, 1, is
                // reported as in use.
                Assert.Equal(1, lookups.GetUnapprovedCount("J-100"));
                Assert.True(lookups.CheckIfNumberExist(new PJChangeRequestExistingNumberDTO { Job = "J-100", ChangeRequestNumber = "1" }).Exist);
                Assert.False(lookups.CheckIfNumberExist(new PJChangeRequestExistingNumberDTO { Job = "J-100", ChangeRequestNumber = "2" }).Exist);
            }
        }

        [Fact]
        public void Approved_change_request_needs_the_edit_approved_permission()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                // With only the Field Reports permission set, creating a request as Approved
                // throws.
                company.Security("MP > Field Reports");

                Assert.Throws<UnauthorizedAccessException>(() => CreateChangeRequest(services, "1", "Approved"));

                // Once Edit Approved Change Requests is set, the same Approved save goes through
                // and reads back as Approved.
                company.Security("MP > Edit Approved Change Requests");
                Assert.Equal("Approved", services.Resolve<IPJChangeRequestFullService>().GetCRHeader(CreateChangeRequest(services, "1", "Approved")).Status);
            }
        }

        [Fact]
        public void Approved_released_and_approved_not_released_change_requests_need_the_edit_approved_permission()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                company.Security("MP > Field Reports");

                // The Approved/Released and Apprvd./Not released statuses fall under the same
                // permission check as Approved.
                Assert.Throws<UnauthorizedAccessException>(() => CreateChangeRequest(services, "1", "Approved/Released"));
                Assert.Throws<UnauthorizedAccessException>(() => CreateChangeRequest(services, "2", "Apprvd./Not released"));
            }
        }

        [Fact]
        public void Owner_change_order_is_saved_and_read_and_refused_with_a_contract_without_the_AR_and_JC_licences()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                IPJDChangeOrderFullService changeOrders = services.Resolve<IPJDChangeOrderFullService>();

                double index = changeOrders.Save(new PJDChangeOrderSaveDTO { Job = "J-100", JobIndex = 1, Number = "1", Description = "Owner CO", Date = new DateTime(2026, 12, 5), Status = "0" });

                Assert.Equal("Owner CO", changeOrders.GetByCOIndex(index).Description);
                // Naming a contract gets the save refused with a ValidationException, and the
                // single row left below shows nothing of it was stored.
                Assert.Throws<ValidationException>(() => changeOrders.Save(new PJDChangeOrderSaveDTO
                {
                    Job = "J-100", JobIndex = 1, Number = "2", Description = "With contract", Date = new DateTime(2026, 12, 5), Status = "0", Contract = "C-1",
                }));
                Assert.Single(company.Rows("PJD_DOCUMENT_CHANGE_ORDER"));
            }
        }

        [Fact]
        public void Owner_change_order_is_updated_with_its_own_number_and_another_order_cannot_take_that_number()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                IPJDChangeOrderFullService changeOrders = services.Resolve<IPJDChangeOrderFullService>();
                double index = changeOrders.Save(new PJDChangeOrderSaveDTO { Job = "J-100", JobIndex = 1, Number = "CO-7", Description = "Owner CO", Date = new DateTime(2026, 12, 5), Status = "0" });

                // Saving with the order's own index and unchanged number updates it; a new order
                // asking for CO-7 is refused, leaving one row.
                changeOrders.Save(new PJDChangeOrderSaveDTO { ChangeOrderIndex = index, Job = "J-100", JobIndex = 1, Number = "CO-7", Description = "Owner CO changed", Date = new DateTime(2026, 12, 5), Status = "0" });

                Assert.Equal("Owner CO changed", changeOrders.GetByCOIndex(index).Description);
                Assert.Throws<ValidationException>(() => changeOrders.Save(new PJDChangeOrderSaveDTO { Job = "J-100", JobIndex = 1, Number = "CO-7", Description = "Second", Date = new DateTime(2026, 12, 5), Status = "0" }));
                Assert.Single(company.Rows("PJD_DOCUMENT_CHANGE_ORDER"));
            }
        }

        [Fact]
        public void Owner_change_order_stores_its_From_and_To_contacts_under_their_usages()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);

                double index = services.Resolve<IPJDChangeOrderFullService>().Save(new PJDChangeOrderSaveDTO
                {
                    Job = "J-100", JobIndex = 1, Number = "1", Description = "Owner CO", Date = new DateTime(2026, 12, 5), Status = "0", FromContact = CMCompany.Ann, ToContact = CMCompany.Bob,
                });

                // The order's contact rows are found by the order index in DID; the From contact
                // is stored under usage 3 and the To contact under usage 1.
                var contacts = company.Rows("PJD_DOCUMENT_DOCUMENT_CONTACT").Where(r => Convert.ToDouble(r["DID"]) == index).ToList();
                Assert.Equal(CMCompany.Ann, ((string)contacts.Single(r => Convert.ToInt32(r["DCTYPE"]) == 3)["DCID"]).Trim(), StringComparer.OrdinalIgnoreCase);
                Assert.Equal(CMCompany.Bob, ((string)contacts.Single(r => Convert.ToInt32(r["DCTYPE"]) == 1)["DCID"]).Trim(), StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Saves the given DTO, or, when dto is null, a Pending order on commitment C-100 with a To
        /// and From contact; returns the DTO the save hands back, which carries the new index and
        /// is reused as the copy in the stale-save test.
        /// </summary>
        private static PJDCommitmentChangeOrderSaveDTO SaveCCO(IUnityContainer services, PJDCommitmentChangeOrderSaveDTO dto)
        {
            return services.Resolve<IPJDCommitmentChangeOrderFullService>().Save(dto ?? new PJDCommitmentChangeOrderSaveDTO
            {
                Commitment = "C-100", CommitmentIndex = 50, Vendor = "V-1", Job = "J-100", JobIndex = 1, Description = "Extra rebar",
                Date = new DateTime(2026, 12, 1), Status = "Pending", ToContactID = CMCompany.Ann, FromContactID = CMCompany.Bob,
            });
        }

        [Fact]
        public void Commitment_change_order_reads_back_its_To_and_From_contacts_and_its_commitment_s_type()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);

                // The To and From contacts come back compared without case, and the commitment's
                // type comes back as the text Material.
                var read = services.Resolve<IPJDCommitmentChangeOrderFullService>().GetByCCOIndex(SaveCCO(services, null).CommitmentCOIndex);

                Assert.Equal(CMCompany.Ann, read.ToContactID, StringComparer.OrdinalIgnoreCase);
                Assert.Equal(CMCompany.Bob, read.FromContactID, StringComparer.OrdinalIgnoreCase);
                Assert.Equal("Material", read.CommitmentTypeText);
            }
        }

        [Fact]
        public void Commitment_change_order_saved_from_a_copy_read_before_the_last_save_is_refused()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                // The copy holds the state of the first save.
                PJDCommitmentChangeOrderSaveDTO copy = SaveCCO(services, null);
                // Keeps the first and second saves at least a second apart before the copy is
                // reused.
                System.Threading.Thread.Sleep(1000);

                // The second save from the copy is accepted; afterwards the same copy is behind
                // the stored order, so saving it again throws a ConcurrencyException.
                SaveCCO(services, copy);

                Assert.Throws<ConcurrencyException>(() => SaveCCO(services, copy));
            }
        }

        [Fact]
        public void Approved_contract_item_is_accepted_on_a_change_request()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                // Adds contract K1 on job J-100 with CUSEPJCM set and item 001 on it, so the
                // detail tab can take that contract item.
                PJCompany.Add(company, "CNC_ACTIVE_CONTRACT", new[] { "CCONTRACT", "CJOB", "CUSEPJCM" }, "K1", "J-100", true);
                PJCompany.Add(company, "CNC_ACTIVE_CONTRACT_ITEM", new[] { "ICONTRACT", "IITEM", "IJOB", "IBTYPE", "ISTATUS" }, "K1", "001", "J-100", (byte)1, (short)4);
                double index = CreateChangeRequest(services, "1", "Not issued");

                services.Resolve<IPJChangeRequestFullService>().SaveCRDetailTab(new PJDCRDetailTabDTO
                {
                    Change_Request_Index = index, Contract = "K1", Contract_Item = "001",
                    DateTimeStamp = services.Resolve<IPJChangeRequestFullService>().GetCRHeader(index).DateTimeStamp,
                });

                Assert.Equal("001", services.Resolve<IPJChangeRequestFullService>().GetCRDetailTab(index).Contract_Item);
            }
        }

        [Fact]
        public void Detail_tab_reads_the_job_settings_as_texts_an_extra_of_a_tracking_job_taken_a_contract_of_a_quick_bill_job_refused()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                PJCompany.Add(company, "JCM_MASTER_EXTRA", new[] { "XJOB", "EXTRA", "XSTATUS" }, "J-100", "A", (short)1);
                PJCompany.Add(company, "CNC_ACTIVE_CONTRACT", new[] { "CCONTRACT", "CJOB", "CUSEPJCM" }, "K1", "J-100", true);
                // Writes job and settings values that, per the test name, make the job track
                // extras and bill by quick bill.
                CMCompany.SetSettings(company, "JCM_MASTER_SETTINGS", "PTRACKX", (byte)2);
                CMCompany.SetSettings(company, "JCM_MASTER_JOB", "JEXTRAS", (short)2);
                CMCompany.SetSettings(company, "JCM_MASTER_JOB", "JBILLMTH", (short)1);
                double index = CreateChangeRequest(services, "1", "Not issued");
                var changeRequests = services.Resolve<IPJChangeRequestFullService>();

                // An extra alone is accepted and read back; adding contract K1 to the same save is
                // refused with a message containing not linked.
                changeRequests.SaveCRDetailTab(new PJDCRDetailTabDTO { Change_Request_Index = index, Extra = "A", DateTimeStamp = changeRequests.GetCRHeader(index).DateTimeStamp });
                Assert.Equal("A", changeRequests.GetCRDetailTab(index).Extra);
                Assert.Contains("not linked", Assert.Throws<ValidationException>(() => changeRequests.SaveCRDetailTab(new PJDCRDetailTabDTO
                {
                    Change_Request_Index = index, Extra = "A", Contract = "K1", DateTimeStamp = changeRequests.GetCRHeader(index).DateTimeStamp,
                })).Message);
            }
        }

        [Fact]
        public void Commitment_change_order_is_created_from_a_commitment_and_given_lines_from_change_request_details()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double changeRequest = CreateChangeRequest(services, "1", "Not issued");
                SaveLaborLine(services, changeRequest, 0, 10);
                double detailIndex = (double)company.Rows("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL").Single()["CDID"];

                // An empty ChangeRequestDetailIdList creates the order from the commitment with no
                // lines; lines are added in the next call from the request detail.
                double index = services.Resolve<IPJDCommitmentChangeOrderFullService>().CreateCCOFromCommitment(
                    new PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO { Commitment = "C-100", ChangeRequestDetailIdList = new System.Collections.Generic.List<double>() }).CommitmentCOIndex;
                var lines = services.Resolve<IPJDCommitmentChangeOrderDetailService>().CreateCCODsFromCRDetails(
                    new PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO { Commitment = "C-100", CommitmentCOIndex = index, CRDIndexes = new[] { detailIndex } });

                Assert.Equal("C-100", services.Resolve<IPJDCommitmentChangeOrderFullService>().GetByCCOIndex(index).CommitmentCOItem.Commitment);
                Assert.Equal(1, lines.SavedCCODCount);
                // The one stored order line points back to the request detail through CCDCDID.
                Assert.Equal(detailIndex, (double)company.Rows("PJD_DOCUMENT_COMMITMENT_CO_DETAIL").Single()["CCDCDID"]);
            }
        }

        [Fact]
        public void Commitment_change_order_line_is_made_from_a_commitment_item()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double index = services.Resolve<IPJDCommitmentChangeOrderFullService>().CreateCCOFromCommitment(
                    new PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO { Commitment = "C-100", ChangeRequestDetailIdList = new System.Collections.Generic.List<double>() }).CommitmentCOIndex;

                // The one line made carries the commitment item index it was made from.
                var lines = services.Resolve<IPJDCommitmentChangeOrderDetailService>().CreateCCODsFromCommitmentItem(
                    new PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO { CommitmentCoIndex = index, CommitmentItemIndexes = new[] { 51d } });

                Assert.Equal(51d, lines.Single().CommitmentItemIndex);
            }
        }

        [Fact]
        public void Not_Issued_commitment_change_order_search_finds_a_new_change_order()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                // The order is created and not read back; the search by the Not Issued status must
                // find it on its own.
                services.Resolve<IPJDCommitmentChangeOrderFullService>().CreateCCOFromCommitment(
                    new PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO { Commitment = "C-100", ChangeRequestDetailIdList = new System.Collections.Generic.List<double>() });

                var found = services.Resolve<IPJDCommitmentChangeOrderSQLService>().Search(new PJDCommitmentChangeOrderListSearchDTO { Statuses = new System.Collections.Generic.List<string> { "Not Issued" } });

                Assert.Equal("Not Issued", found.Items.Single().StatusText);
            }
        }

        [Fact]
        public void Contract_items_are_those_of_the_job_asked_and_a_new_change_request_takes_the_contract_s_one_Amount_item()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                PJCompany.Add(company, "CNC_ACTIVE_CONTRACT", new[] { "CCONTRACT", "CJOB", "CUSEPJCM" }, "K1", "J-100", true);
                string[] item = { "ICONTRACT", "IITEM", "IJOB", "IBTYPE", "ISTATUS" };
                // Items 001 and 002 differ in IBTYPE; a new request on J-100 takes 001 as its
                // contract item.
                PJCompany.Add(company, "CNC_ACTIVE_CONTRACT_ITEM", item, "K1", "001", "J-100", (byte)1, (short)4);
                PJCompany.Add(company, "CNC_ACTIVE_CONTRACT_ITEM", item, "K1", "002", "J-100", (byte)2, (short)4);

                double index = CreateChangeRequest(services, "1", "Not issued");
                Assert.Equal("001", services.Resolve<IPJChangeRequestFullService>().GetCRDetailTab(index).Contract_Item);

                // Adds job J-200 with item 003 of the same contract; asking for K1 on J-200
                // returns 003 alone, leaving out 001 and 002 of J-100.
                PJCompany.Add(company, "JCM_MASTER_JOB", new[] { "JOB", "JDESC", "JSTATUS" }, "J-200", "Annex", (short)1);
                PJCompany.Add(company, "CNC_ACTIVE_CONTRACT_ITEM", item, "K1", "003", "J-200", (byte)1, (short)4);
                var items = services.Resolve<VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess.ICNCContractItemSQLService>();
                Assert.Equal(new[] { "003" }, items.GetContractItems(new CNGetContractItemListDTO { Contract = "K1", JCJob = "J-200" }).Select(i => i.ContractItem));
            }
        }

        [Fact]
        public void Change_request_notes_saved_with_a_stale_stamp_are_refused()
        {
            using (var company = new Company())
            {
                IUnityContainer services = CMCompany.Seed(company);
                double index = CreateChangeRequest(services, "1", "Not issued");
                // The stamp is read once, before either notes save, and the same DTO is sent
                // twice.
                var request = new PJDCRChangeRequestNotesSaveDTO { ChangeRequestIndex = index, Notes = "first", DateTimeStamp = services.Resolve<IPJChangeRequestFullService>().GetCRHeader(index).DateTimeStamp };

                // The first save matches the stored stamp and goes through; the second sends the
                // same now-old stamp and is refused with a ConcurrencyException.
                services.Resolve<IPJChangeRequestNotesService>().SaveChangeRequestNotes(request);
                request.Notes = "second";

                Assert.Throws<ConcurrencyException>(() => services.Resolve<IPJChangeRequestNotesService>().SaveChangeRequestNotes(request));
            }
        }
    }
}
