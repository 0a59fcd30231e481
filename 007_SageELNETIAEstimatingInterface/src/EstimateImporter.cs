using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Data;
using System.Linq;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

using Sage.Data.ELNETIA;
using Sage.Diagnostics;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.ELNETIA.EstimatingInterface.Validation;
using Sage.ELNETIA.EstimatingInterface.Validation.Checks;
using Sage.ELNETIA.EstimatingInterface.Data;
using Sage.ELNETIA.EstimatingInterface.Resources;

namespace Sage.ELNETIA.EstimatingInterface
{
    /// <summary>
    /// Class which allows the estimate to be imported from the
    /// xml returned from the windows API
    /// </summary>
    class EstimateImporter: IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the EstimateImporter class.
        /// </summary>
        public EstimateImporter()
        {
            // The formatting service is refreshed here and again at the start of each
            // ProcessEstimate.
            m_fs = new FormattingService();
            m_fs.Refresh();
        }

        /// <summary>
        /// Formatting service instance
        /// </summary>
        private FormattingService m_fs;

        private EstimatingPJAuditLog m_auditLog = new EstimatingPJAuditLog();

        /// <summary>
        /// Releases nothing itself; it only forces a collection so finalizers of objects from other
        /// libraries run.
        /// </summary>
        public void Dispose()
        {
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        // constants for formatting job and cost code
        private const short JcJobCode = 16;
        /// <summary>
        /// Format codes passed to the formatting service: 16 for job, 18 for cost code, 0 for the
        /// entire value.
        /// </summary>
        private const short JcCostCodeCode = 18;
        private const short JcEntire = 0;

        /// <summary>
        /// Reads the xml specifiying how to sort the categories into
        /// location / work breakdown structure codes
        /// </summary>
        /// <param name="sortLevelXml">The xml specifying how to sort the categories</param>
        /// <param name="wbsCodes">An empty array list to populate with the
        /// WBS codes for the estimate</param>
        /// <param name="wbsCodeList">An empty hashtable to populate with a list of
        /// the WBS codes to be used for sorting and the pass number for each</param>
        /// <param name="wbsValueList">An empty hashtable to populate with the possible
        /// values for each sort level and the pass number for each</param>
        /// <returns>Bool for success / failure</returns>
        public bool ValidateAndLoadSortLevels(
            string sortLevelXml, 
            ArrayList wbsCodes, 
            Hashtable wbsCodeList, 
            Hashtable wbsValueList)
        {
            // wbsCodes is not checked; a null list throws inside the try and gives false.
            ArgumentValidator.ValidateNonNullReference(wbsCodeList, "wbsCodeList", "ValidateAndLoadSortLevels");
            ArgumentValidator.ValidateNonNullReference(wbsValueList, "wbsValueList", "ValidateAndLoadSortLevels");

            try
            {
                ArrayList locations = new ArrayList();
                // Key 0 holds the locations, so WBS levels use pass numbers from 1 upward.
                wbsValueList.Add(0, locations);

                // Entries 0 and 1 of wbsCodes are always the blank entry and "Location"; WBS
                // descriptions follow.
                wbsCodes.Add("");
                wbsCodes.Add("Location");

                XmlDocument xmlDoc = new XmlDocument();

                try
                {
                    xmlDoc.LoadXml(sortLevelXml);
                }
                catch (Exception)
                {
                    return false;
                }

                // locations
                XmlNodeList locationList = xmlDoc.SelectNodes("Estimate/Locations/Location");

                if (locationList == null)
                {
                    return false;
                }

                foreach (XmlNode locationNode in locationList)
                {
                    // Nodes without a Value attribute, or with an empty one, are skipped.
                    string locationValue = locationNode.Attributes.GetNamedItem("Value")?.Value;

                    if (!string.IsNullOrEmpty(locationValue))
                    {
                        locations.Add(locationValue);
                    }
                }

                // work breakdown structure
                XmlNodeList wbsList = xmlDoc.SelectNodes("Estimate/WbsDefinitions/WbsDefinition");

                if (wbsList == null)
                {
                    return false;
                }

                foreach (XmlNode curNode in wbsList)
                {
                    XmlNode wbsNode = curNode as XmlNode;
                    if (wbsNode == null)
                    {
                        continue;
                    }

                    string wbsDescription = wbsNode.Attributes.GetNamedItem("Description")?.Value;
                    string tempXmlIndex = wbsNode.Attributes.GetNamedItem("WbsIndex")?.Value;
                    int tempWbsIndex;

                    // A definition lacking a description or a numeric index is skipped without
                    // failing the load.
                    if (string.IsNullOrEmpty(wbsDescription) || string.IsNullOrEmpty(tempXmlIndex) ||
                        !Int32.TryParse(tempXmlIndex, out tempWbsIndex))
                    {
                        continue;
                    }

                    // pass numbers are base 1
                    int wbsPass = (tempWbsIndex + 1);

                    // Hashtable.Add throws on a repeated description or pass, which turns the
                    // whole load into false.
                    wbsCodeList.Add(wbsDescription, wbsPass);

                    XmlNodeList valueList = wbsNode.SelectNodes("WbsValues/WbsValue");

                    if (valueList == null)
                    {
                        continue;
                    }

                    // A definition with no value nodes still gets a pass in wbsCodeList, but is
                    // left out of wbsCodes and wbsValueList.
                    wbsCodes.Add(wbsDescription);
                    ArrayList wbsValues = new ArrayList();
                    wbsValueList.Add(wbsPass, wbsValues);

                    foreach (XmlNode curValueNode in valueList)
                    {
                        XmlNode valueNode = curValueNode as XmlNode;
                        if (valueNode == null)
                        {
                            continue;
                        }

                        string attValue = valueNode.Attributes.GetNamedItem("Value")?.Value;

                        if (string.IsNullOrEmpty(attValue))
                        {
                            continue;
                        }
                        wbsValues.Add(attValue);
                    }
                }
            }
            catch (Exception ex)
            {
                m_auditLog.AddAuditEntry("ValidateAndLoadSortLevels Exception - " + ex.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Processes the xml returned from the windows api.  This method
        /// converts the xml into the posting format required by PJ50. It then performs
        /// validation on job, cost code, vendor, phase, and item.
        /// </summary>
        /// <param name="estName">The estimate name</param>
        /// <param name="jcJobId">The job ID to post the estimate to</param>
        /// <param name="estimateXml">The xml returned from the API</param>
        /// <param name="importValid">Boolean which returns true if everything
        /// validated correctly, otherwise returns false</param>
        /// <param name="parent">Parent form of the validation reports - used for modal form placement</param>
        /// <returns>The xml string to use as input to the PJ50 sage connectors API</returns>
        public string ProcessEstimate(string estName, string jcJobId, string estimateXml, bool mappingExtras, int wbsIndex, bool rangeItems, string rangeValue, ref bool importValid, Form parent)
        {
            // A fresh log per run, so entries from an earlier estimate are not saved with this
            // one.
            m_auditLog = new EstimatingPJAuditLog();
            m_auditLog.AddStartEntry();
            importValid = true;

            // Create the Validator
            PJEstimateValidator validator = null;

            ProgressDialog progDlg = new ProgressDialog("Processing Items");

            progDlg.Show();

            StringBuilder sb = new StringBuilder();

            using (StringWriter sw = new StringWriter(sb, CultureInfo.InvariantCulture))
            {
                using (XmlTextWriter xw = new XmlTextWriter(sw))
                {
                    try
                    {
                        XmlDocument docEstimate = new XmlDocument();

                        // Start Posting XML

                        xw.Formatting = Formatting.Indented;

                        // Open the estimate xml for reading.
                        docEstimate.LoadXml(estimateXml);

                        xw.WriteStartElement("Estimate");

                        // Load Job Cost tables into cache
                        progDlg.Progress = 10;

                        m_fs.Refresh();
                        // The job id is formatted before the lookup so it matches stored job keys.
                        jcJobId = m_fs.FormatText(JcJobCode, JcEntire, jcJobId);

                        string jcJobDesc = "";
                        CostAccount jcCostAccount = CostAccount.GroupA;

                        // Throws if the job is missing, since row 0 is read directly; the outer
                        // catch reports that as a load failure.
                        GetJobInformation(jcJobId, ref jcJobDesc, ref jcCostAccount);

                        ValidationDataAccessor dataAccessor = new ValidationDataAccessor(m_auditLog);

                        // Only when the job cost tables load are items and add-ons written;
                        // otherwise the output holds just an empty Estimate element.
                        if (dataAccessor.LoadJCTables(jcJobId, jcJobDesc, jcCostAccount))
                        {
                            validator = new PJEstimateValidator(dataAccessor, parent, m_auditLog);

                            progDlg.Progress = 20;

                            xw.WriteStartElement("Items");

                            // Get estimate items.
                            XmlNode estimateNode = docEstimate.SelectSingleNode("Estimate");
                            XmlNodeList itemList = estimateNode.SelectNodes("Item");
                            int itemCount = (int)itemList.Count;
                            int x = 0;

                            foreach (XmlNode itemNode in itemList)
                            {
                                // Let user stop process if validation reports are being
                                // run for each item when the job number is invalid.
                                if (PJEstimateValidator.ShouldStopProcess)
                                    break;

                                // Uses the current culture and throws if the attribute is missing,
                                // ending the whole run in the catch.
                                double takeoffQuantity = Convert.ToDouble(itemNode.Attributes["TakeoffQuantity"].Value);
                                string takeoffUnit = Convert.ToString(itemNode.Attributes["TakeoffUnit"].Value);

                                // Create Validatable Item.
                                ItemValidationInfo validatableItem = new ItemValidationInfo(itemNode);

                                // Validator Item, and all WbsValues and Categories.
                                if (!validator.Validate(validatableItem))
                                    importValid = false;

                                // If one category has two cost codes,
                                // both categories are posted to
                                // the same cost code and post in
                                // duplicate record causes error.
                                // ArrayList to track cost codes
                                ArrayList costCodes = new ArrayList();

                                foreach (EstItemCategory category in validatableItem.Item.Categories)
                                {
                                    // Each cost code is listed once, in first-seen order, so one
                                    // Item element is written per code.
                                    if (!costCodes.Contains(category.JobCostPhase))
                                    {
                                        double amount = Convert.ToDouble(category.Amount, CultureInfo.InvariantCulture);
                                        double orderQuantity = 0;

                                        if (category.UnitToJobCost == "T")
                                        {
                                            orderQuantity = takeoffQuantity;
                                        }
                                        else if (category.UnitToJobCost == "O")
                                        {
                                            orderQuantity = Convert.ToDouble(category.OrderQuantity, CultureInfo.InvariantCulture);
                                        }

                                        // A category with zero amount and zero quantity adds no
                                        // cost code; another category with the same code can still
                                        // add it.
                                        if (amount != 0 || orderQuantity != 0)
                                            costCodes.Add(category.JobCostPhase);
                                    }
                                }

                                foreach (string costCode in costCodes)
                                {
                                    // The name string is written as given; the xml:space text is
                                    // not added as a real attribute.
                                    xw.WriteStartElement("Item xml:space=\"preserve\"");

                                    // Write Item Attributes.

                                    xw.WriteAttributeString("Description", validatableItem.Item.Description);
                                    xw.WriteAttributeString("Phase", validatableItem.Item.PhaseCode);
                                    xw.WriteAttributeString("Item", validatableItem.Item.ItemCode);
                                    xw.WriteAttributeString("Vendor", validatableItem.Item.VendorId);
                                    xw.WriteAttributeString("Notes", validatableItem.Item.Notes);
                                    // Cost codes go out unformatted, while the validation used the
                                    // formatted value.
                                    xw.WriteAttributeString("CostCode", m_fs.UnformatText(JcCostCodeCode, JcEntire, costCode));
                                    xw.WriteAttributeString("Extra", validatableItem.JCExtra);

                                    // Write category attributes only for categories which have the current cost code.

                                    foreach (EstItemCategory category in ((from c in validatableItem.Item.Categories where c.JobCostPhase == costCode select c)))
                                    {
                                        WriteCategoryAttributes(xw, category, takeoffQuantity, takeoffUnit);
                                    }

                                    xw.WriteEndElement(); // </Item>
                                }

                                // Maps items onto 20 to 80 percent; e.g. item 3 of 6 gives 20 +
                                // 180 / 6 = 50. The loop only runs when itemCount is at least 1.
                                progDlg.Progress = 20 + (60 * ++x / itemCount);
                            }

                            xw.WriteEndElement(); // </Items>

                            progDlg.Progress = 80;

                            // Get estimate addons.
                            XmlNodeList addonList = estimateNode.SelectNodes("Addon");

                            xw.WriteStartElement("Addons");

                            foreach (XmlNode addonNode in addonList)
                            {
                                // A stop request skips the remaining add-ons too, but the Addons
                                // element is still closed.
                                if (PJEstimateValidator.ShouldStopProcess)
                                    break;

                                AddonValidationInfo validatableAddon = new AddonValidationInfo(addonNode);

                                if (!validator.Validate(validatableAddon))
                                    importValid = false;

                                xw.WriteStartElement("Addon");

                                xw.WriteAttributeString("Description", validatableAddon.Description);
                                xw.WriteAttributeString("CostCode", m_fs.UnformatText(JcCostCodeCode, JcEntire, validatableAddon.JobCostPhase));
                                xw.WriteAttributeString("Category", validatableAddon.JobCostCategory);
                                xw.WriteAttributeString("Amount", validatableAddon.Addon.Amount.ToString(CultureInfo.InvariantCulture));

                                xw.WriteEndElement(); // </Addon>
                            }

                            xw.WriteEndElement(); // </Addons>

                            progDlg.Progress = 90;

                            // GC is required hopes the de-allocate any memory that
                            //      was allocated by crio connectors which aren't automatically getting 
                            //      de-allocated - when they finally do get the chance.
                            System.GC.Collect();
                            System.GC.WaitForPendingFinalizers();
                            System.GC.Collect();
                            System.GC.WaitForPendingFinalizers();

                            // Update Job Cost tables by posting items we modified.
                            if (importValid && !dataAccessor.UpdateJCTables())
                            {
                                m_auditLog.AddAuditEntry(Strings.ErrorUnableToUpdateJobCostInfo);
                                MessageBox.Show(null, Strings.ErrorUnableToUpdateJobCostInfo, Strings.ImportMessageBoxTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);

                                importValid = false;
                            }
                        }
                        else
                        {
                            m_auditLog.AddAuditEntry(Strings.ErrorUnableToLoadJobCostInfo);
                            MessageBox.Show(null, Strings.ErrorUnableToLoadJobCostInfo, Strings.ImportMessageBoxTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                            importValid = false;
                        }

                        // Reached in both the loaded and not-loaded branches, so the output is
                        // always a closed Estimate element unless an exception occurs.
                        xw.WriteEndElement(); // </Estimate>

                        progDlg.Progress = 100;

                        // The dialog is disposed only on the normal path; after an exception it is
                        // not.
                        progDlg.Dispose();
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                        System.GC.WaitForPendingFinalizers();
                        System.GC.Collect();

                        // The report is shown only when the tables loaded and a validator exists.
                        if (validator != null)
                            validator.ShowReport(estName);
                        m_auditLog.AddEndEntry(importValid);
                        m_auditLog.SaveAudit();
                    }
                    catch (Exception ex)
                    {
                        m_auditLog.AddAuditEntry("ProcessEstimate Exception - " + ex.Message);
                        MessageBox.Show(parent, Strings.ErrorUnableToLoadJobCostInfo + Environment.NewLine
                            + Environment.NewLine + ex.Message,
                            Strings.ImportMessageBoxTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        importValid = false;
                    }

                    // After an exception the partly written XML is still returned; callers must
                    // check importValid.
                    return (sb.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the category attributes to the posting XML
        /// </summary>
        /// <param name="xw">The XmlWriter to write to</param>
        /// <param name="category">The category to add attributes for</param>
        /// <param name="takeoffQuantity">The item takeoff quantity</param>
        /// <param name="takeoffUnit">The item takeoff unit</param>
        private void WriteCategoryAttributes(XmlTextWriter xw, EstItemCategory category, double takeoffQuantity, string takeoffUnit)
        {
            // An unknown category code leaves the prefix empty, so attributes are named
            // "Category", "Qty", "Cost" and so on.
            string categoryPrefix = string.Empty;

            switch (category.Code)
            {
                case "L":
                    categoryPrefix = "Labor";
                    break;
                case "M":
                    categoryPrefix = "Material";
                    break;
                case "S":
                    categoryPrefix = "Subcontract";
                    break;
                case "E":
                    categoryPrefix = "Equipment";
                    break;
                case "O":
                    categoryPrefix = "Other";
                    break;
            }

            xw.WriteAttributeString(categoryPrefix + "Category", category.JobCostCategory);
            if (category.UnitToJobCost == "T")
            {
                xw.WriteAttributeString(categoryPrefix + "Qty", takeoffQuantity.ToString(CultureInfo.InvariantCulture));
                xw.WriteAttributeString(categoryPrefix + "UnitDesc", takeoffUnit);
                // Unit cost is the amount over takeoff quantity to 4 places, e.g. 100 / 3 =
                // 33.3333. A zero quantity gives infinity or NaN.
                double rate = Math.Round((category.Amount / takeoffQuantity), 4);
                xw.WriteAttributeString(categoryPrefix + "UnitCost", rate.ToString(CultureInfo.InvariantCulture));
            }
            else if (category.UnitToJobCost == "O")
            {
                xw.WriteAttributeString(categoryPrefix + "Qty", category.OrderQuantity.ToString(CultureInfo.InvariantCulture));
                xw.WriteAttributeString(categoryPrefix + "UnitDesc", category.OrderUnit);
                double rate = Math.Round((category.Amount / category.OrderQuantity), 4);
                xw.WriteAttributeString(categoryPrefix + "UnitCost", rate.ToString(CultureInfo.InvariantCulture));
            }
            // Cost is written for every basis; Qty, UnitDesc and UnitCost only for "T" or "O".
            xw.WriteAttributeString(categoryPrefix + "Cost", category.Amount.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the job description and cost account group of a job
        /// </summary>
        /// <param name="jobId">The job id to get the information for</param>
        /// <param name="jcJobDesc">The variable to populate with the job name</param>
        /// <param name="jcCostAccount">The variable to populate with the cost account</param>
        private void GetJobInformation(string jobId, ref string jcJobDesc, ref CostAccount jcCostAccount)
        {
            IEntityService entityService = EntityServiceFactory.Create(Sage.Data.ELNETIA.ELNETIASessionFactory.GetELNETIASession());

            Hashtable ht = new Hashtable();
            ht.Add(Strings.JcJobEntityParameter, jobId);
            DataSet dataSet = entityService.GetEntity(Strings.JcJobEntityName, Strings.JcJobEntityOperationSet, ht, true);
            DataRow dataRow = dataSet.Tables[Strings.JcJobEntityName].Rows[0];

            // Get job description.
            jcJobDesc = dataRow[Strings.JcJobColumnDescription].ToString();

            // Get cost accounts (1 = A, 2 = B, 3 = C).
            string CostAccountGroup = dataRow[Strings.JcJobColumnCostAccountGroup].ToString();

            // Any other value leaves the cost account as passed in, which ProcessEstimate sets to
            // GroupA.
            switch (CostAccountGroup)
            {
                case "1":
                    jcCostAccount = CostAccount.GroupA;
                    break;
                case "2":
                    jcCostAccount = CostAccount.GroupB;
                    break;
                case "3":
                    jcCostAccount = CostAccount.GroupC;
                    break;
            }
        }
    }
}
