// Stand-in for the estimating program's plug-in for project management (class PJInterface of
// Sage.Estimating.ProjectManagementInterface.dll, which part 016 loads by reflection). Estimates are XML files
// (*.est) in the user's estimates folder:
//   <EstimateFile>
//     <Item Phase Item Description TakeoffQuantity TakeoffUnit CostCode VendorName VendorId Notes Extra ExtraDescription
//           Location WBS1..WBSn>  (numbers invariant; WBSn is the item's value of the WbsDefinition with WbsIndex n-1)
//       <Category Code Description JobCostCode JobCostCategory UnitToJobCost OrderQuantity OrderUnit Amount/>
//     </Item>
//     <WbsDefinition Description WbsIndex/>
//     <Addon Number Description CostBasis Amount JobCostPhase JobCostCode JobCostCategory/>
//   </EstimateFile>
// The sort levels and the change-request data are computed from the file in the formats project management reads
// (numbers in the current culture); a failure is answered as text starting with "ERROR:".
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Sage.Configuration;

namespace Sage.Estimating.ProjectManagementInterface
{
    /// <summary>
    /// The estimating program's interface for project management.
    /// </summary>
    public class PJInterface
    {
        private object _estimatesDbConnectionInfo;

        /// <summary>The folder of the user's estimates.</summary>
        public static string EstimatesFolder
        {
            get { return Paths.Estimating.GetUserDataPath(EstimatingDataRegistryKey.v2012R1, UserDataPath.Estimates); }
        }

        /// <summary>Keeps the connection of the estimates database.</summary>
        public void SetEstimatesDbConnectionInfo(object connectionInfo)
        {
            _estimatesDbConnectionInfo = connectionInfo;
        }

        /// <summary>Whether the estimate file exists.</summary>
        public bool EstimateExists(string fullEstimateName)
        {
            return File.Exists(fullEstimateName);
        }

        /// <summary>The estimates of the estimates folder: &lt;Estimates&gt;&lt;Estimate Name Path/&gt;..&lt;/Estimates&gt;.</summary>
        public string GetEstimates()
        {
            return new XElement("Estimates", Directory.GetFiles(EstimatesFolder, "*.est").OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .Select(f => new XElement("Estimate", new XAttribute("Name", Path.GetFileNameWithoutExtension(f)), new XAttribute("Path", f)))).ToString();
        }

        /// <summary>Creates an empty estimate of a name in the estimates folder and gives its path ("ERROR:.." when it exists).</summary>
        public string CreateEstimate(string estimateName)
        {
            if (string.IsNullOrWhiteSpace(estimateName))
            {
                return null;
            }

            string path = Path.Combine(EstimatesFolder, Path.GetFileNameWithoutExtension(estimateName.Trim()) + ".est");
            if (File.Exists(path))
            {
                return "ERROR: An estimate with that name already exists: " + path;
            }

            new XElement("EstimateFile").Save(path);
            return path;
        }

        /// <summary>Opens an estimate in the estimating window (PEWin.exe beside this assembly); gives its path.</summary>
        public string OpenEstimate(string fullEstimateName)
        {
            if (!File.Exists(fullEstimateName))
            {
                return "ERROR: The estimate does not exist: " + fullEstimateName;
            }

            string program = Path.Combine(Path.GetDirectoryName(typeof(PJInterface).Assembly.Location), "PEWin.exe");
            Process.Start(new ProcessStartInfo(program, "NOCHAIN \"\" \"\" \"" + fullEstimateName + "\"") { UseShellExecute = false });
            return fullEstimateName;
        }

        /// <summary>Lets the user pick an estimate of the estimates folder; gives its path ("" when cancelled).</summary>
        public string SelectEstimate()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { InitialDirectory = EstimatesFolder, Filter = "Estimates (*.est)|*.est", Title = "Select Estimate" })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>
        /// The sort levels of an estimate: &lt;Estimate&gt;&lt;Locations&gt;&lt;Location Value/&gt;..&lt;/Locations&gt;&lt;WbsDefinitions&gt;
        /// &lt;WbsDefinition Description WbsIndex&gt;&lt;WbsValues&gt;&lt;WbsValue Value/&gt;..&lt;/WbsValues&gt;&lt;/WbsDefinition&gt;..&lt;/WbsDefinitions&gt;&lt;/Estimate&gt;.
        /// </summary>
        public string GetEstimateSortLevels(string fullEstimateName)
        {
            XElement file;
            string error = Load(fullEstimateName, out file);
            if (error != null)
            {
                return error;
            }

            var items = file.Elements("Item").ToList();
            return new XElement("Estimate",
                new XElement("Locations", Values(items, "Location").Select(v => new XElement("Location", new XAttribute("Value", v)))),
                new XElement("WbsDefinitions", file.Elements("WbsDefinition").Select(d => new XElement("WbsDefinition",
                    new XAttribute("Description", (string)d.Attribute("Description")),
                    new XAttribute("WbsIndex", (string)d.Attribute("WbsIndex")),
                    new XElement("WbsValues", Values(items, WbsAttribute(d)).Select(v => new XElement("WbsValue", new XAttribute("Value", v)))))))).ToString();
        }

        /// <summary>
        /// The items and add-ons of an estimate for a change request. Quantities are rounded to the thousandth when asked;
        /// allocated add-ons are spread over the items' category amounts (and not listed); with a sort level to map to
        /// extras ("Location" or a WBS description), each item's extra is its value of that level, and only the items of
        /// the selected value are given when one is selected.
        /// </summary>
        public string GetChangeRequestData(string fullEstimateName, bool roundAccumulatedQuantities, bool allocateAddons, string fieldToMapToExtras, string selectedExtraValue)
        {
            XElement file;
            string error = Load(fullEstimateName, out file);
            if (error != null)
            {
                return error;
            }

            string mapAttribute = null;
            if (!string.IsNullOrEmpty(fieldToMapToExtras))
            {
                XElement definition = file.Elements("WbsDefinition").FirstOrDefault(d => (string)d.Attribute("Description") == fieldToMapToExtras);
                mapAttribute = definition != null ? WbsAttribute(definition) : fieldToMapToExtras == "Location" ? "Location" : null;
                if (mapAttribute == null)
                {
                    return "ERROR: The estimate has no sort level " + fieldToMapToExtras;
                }
            }

            var items = file.Elements("Item").Where(i => mapAttribute == null || string.IsNullOrEmpty(selectedExtraValue) || (string)i.Attribute(mapAttribute) == selectedExtraValue).ToList();
            var addons = file.Elements("Addon").ToList();
            double itemTotal = items.SelectMany(i => i.Elements("Category")).Sum(c => Number(c, "Amount"));
            double addonTotal = addons.Sum(a => Number(a, "Amount"));
            double factor = allocateAddons && itemTotal != 0 ? 1 + (addonTotal / itemTotal) : 1;
            XElement estimate = new XElement("Estimate");
            foreach (XElement item in items)
            {
                XElement result = new XElement("Item", new[] { "Phase", "Item", "Description" }.Select(a => new XAttribute(a, (string)item.Attribute(a) ?? string.Empty)));
                result.Add(new XAttribute("TakeoffQuantity", Text(Quantity(Number(item, "TakeoffQuantity"), roundAccumulatedQuantities))));
                result.Add(new[] { "TakeoffUnit", "CostCode", "VendorName", "VendorId", "Notes" }.Select(a => new XAttribute(a, (string)item.Attribute(a) ?? string.Empty)));
                string extra = mapAttribute == null ? (string)item.Attribute("Extra") ?? string.Empty : (string)item.Attribute(mapAttribute) ?? string.Empty;
                result.Add(new XAttribute("Extra", extra), new XAttribute("ExtraDescription", mapAttribute == null ? (string)item.Attribute("ExtraDescription") ?? string.Empty : extra));
                result.Add(new XElement("Categories", item.Elements("Category").Select(c => new XElement("Category",
                    new[] { "Code", "Description", "JobCostCode", "JobCostCategory", "UnitToJobCost" }.Select(a => new XAttribute(a, (string)c.Attribute(a) ?? string.Empty)),
                    new XAttribute("OrderQuantity", Text(Quantity(Number(c, "OrderQuantity"), roundAccumulatedQuantities))),
                    new XAttribute("OrderUnit", (string)c.Attribute("OrderUnit") ?? string.Empty),
                    new XAttribute("Amount", Text(Math.Round(Number(c, "Amount") * factor, 2)))))));
                estimate.Add(result);
            }

            if (!allocateAddons)
            {
                foreach (XElement addon in addons)
                {
                    estimate.Add(new XElement("Addon",
                        new XAttribute("Number", Text(Number(addon, "Number"))),
                        new[] { "Description", "CostBasis" }.Select(a => new XAttribute(a, (string)addon.Attribute(a) ?? string.Empty)),
                        new XAttribute("Amount", Text(Number(addon, "Amount"))),
                        new[] { "JobCostPhase", "JobCostCode", "JobCostCategory" }.Select(a => new XAttribute(a, (string)addon.Attribute(a) ?? string.Empty))));
                }
            }

            return estimate.ToString();
        }

        private static string Load(string fullEstimateName, out XElement file)
        {
            file = null;
            if (!File.Exists(fullEstimateName))
            {
                return "ERROR: The estimate does not exist: " + fullEstimateName;
            }

            try
            {
                file = XElement.Load(fullEstimateName);
                return null;
            }
            catch (Exception ex)
            {
                return "ERROR: The estimate cannot be read: " + ex.Message;
            }
        }

        private static string WbsAttribute(XElement definition)
        {
            return "WBS" + ((int)definition.Attribute("WbsIndex") + 1).ToString(CultureInfo.InvariantCulture);
        }

        private static string[] Values(System.Collections.Generic.IEnumerable<XElement> items, string attribute)
        {
            return items.Select(i => (string)i.Attribute(attribute)).Where(v => !string.IsNullOrEmpty(v)).Distinct().OrderBy(v => v, StringComparer.CurrentCulture).ToArray();
        }

        private static double Number(XElement element, string attribute)
        {
            string text = (string)element.Attribute(attribute);
            return string.IsNullOrEmpty(text) ? 0 : double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static double Quantity(double quantity, bool round)
        {
            return round ? Math.Round(quantity, 3) : quantity;
        }

        private static string Text(double number)
        {
            return number.ToString(CultureInfo.CurrentCulture);
        }
    }
}
