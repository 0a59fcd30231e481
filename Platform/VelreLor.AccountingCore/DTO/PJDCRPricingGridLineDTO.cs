using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJDCR pricing grid line DTO.
    /// </summary>
    public class PJDCRPricingGridLineDTO
    {
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the cd misc.
        /// </summary>
        public string Cd_Misc { get; set; }

        /// <summary>
        /// Gets or sets the cd misc amount.
        /// </summary>
        public double Cd_Misc_Amount { get; set; }

        /// <summary>
        /// Gets or sets the cd misc date.
        /// </summary>
        public DateTime Cd_Misc_Date { get; set; }

        /// <summary>
        /// Gets or sets the cd misc list.
        /// </summary>
        public string Cd_Misc_List { get; set; }

        /// <summary>
        /// Gets or sets the cd misc text.
        /// </summary>
        public string Cd_Misc_Text { get; set; }

        /// <summary>
        /// Gets or sets the change request detail index.
        /// </summary>
        public double Change_Request_Detail_Index { get; set; }

        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double Change_Request_Index { get; set; }

        /// <summary>
        /// Gets or sets the comments.
        /// </summary>
        public string Comments { get; set; }

        /// <summary>
        /// Gets or sets the commitment.
        /// </summary>
        public string Commitment { get; set; }

        /// <summary>
        /// Gets or sets the commitment CO detail index.
        /// </summary>
        public double Commitment_CO_Detail_Index { get; set; }

        /// <summary>
        /// Gets or sets the commitment CO index.
        /// </summary>
        public double Commitment_CO_Index { get; set; }

        /// <summary>
        /// Gets or sets the contract.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// Gets or sets the contract item.
        /// </summary>
        public string Contract_Item { get; set; }

        /// <summary>
        /// Gets or sets the cost.
        /// </summary>
        public double Cost { get; set; }

        /// <summary>
        /// Gets or sets the cost code.
        /// </summary>
        public string Cost_Code { get; set; }

        /// <summary>
        /// Gets or sets the CR date time stamp.
        /// </summary>
        public DateTime CR_DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the CR detail date time stamp.
        /// </summary>
        public DateTime CRDetailDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the equipment category.
        /// </summary>
        public string Equipment_Category { get; set; }

        /// <summary>
        /// Gets or sets the equipment cost.
        /// </summary>
        public double Equipment_Cost { get; set; }

        /// <summary>
        /// Gets or sets the equipment cost per unit.
        /// </summary>
        public double Equipment_Cost_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the equipment price.
        /// </summary>
        public double Equipment_Price { get; set; }

        /// <summary>
        /// Gets or sets the equipment price per unit.
        /// </summary>
        public double Equipment_Price_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the equipment quantity.
        /// </summary>
        public double Equipment_Quantity { get; set; }

        /// <summary>
        /// Gets or sets the equipment unit of measure.
        /// </summary>
        public string Equipment_Unit_Of_Measure { get; set; }

        /// <summary>
        /// Gets or sets the est last sent status.
        /// </summary>
        public short Est_Last_Sent_Status { get; set; }

        /// <summary>
        /// Gets or sets the extra.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        public string Item_Number { get; set; }

        /// <summary>
        /// Gets or sets the labor category.
        /// </summary>
        public string Labor_Category { get; set; }

        /// <summary>
        /// Gets or sets the labor cost.
        /// </summary>
        public double Labor_Cost { get; set; }

        /// <summary>
        /// Gets or sets the labor cost per unit.
        /// </summary>
        public double Labor_Cost_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the labor price.
        /// </summary>
        public double Labor_Price { get; set; }

        /// <summary>
        /// Gets or sets the labor price per unit.
        /// </summary>
        public double Labor_Price_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the labor quantity.
        /// </summary>
        public double Labor_Quantity { get; set; }

        /// <summary>
        /// Gets or sets the labor unit of measure.
        /// </summary>
        public string Labor_Unit_Of_Measure { get; set; }

        /// <summary>
        /// Gets or sets the material category.
        /// </summary>
        public string Material_Category { get; set; }

        /// <summary>
        /// Gets or sets the material cost.
        /// </summary>
        public double Material_Cost { get; set; }

        /// <summary>
        /// Gets or sets the material cost per unit.
        /// </summary>
        public double Material_Cost_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the material price.
        /// </summary>
        public double Material_Price { get; set; }

        /// <summary>
        /// Gets or sets the material price per unit.
        /// </summary>
        public double Material_Price_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the material quantity.
        /// </summary>
        public double Material_Quantity { get; set; }

        /// <summary>
        /// Gets or sets the material unit of measure.
        /// </summary>
        public string Material_Unit_Of_Measure { get; set; }

        /// <summary>
        /// Gets or sets the miscellaneous contact.
        /// </summary>
        public string MiscellaneousContact { get; set; }

        /// <summary>
        /// Gets or sets the no impact.
        /// </summary>
        public string No_Impact { get; set; }

        /// <summary>
        /// Gets or sets the other category.
        /// </summary>
        public string Other_Category { get; set; }

        /// <summary>
        /// Gets or sets the other cost.
        /// </summary>
        public double Other_Cost { get; set; }

        /// <summary>
        /// Gets or sets the other cost per unit.
        /// </summary>
        public double Other_Cost_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the other price.
        /// </summary>
        public double Other_Price { get; set; }

        /// <summary>
        /// Gets or sets the other price per unit.
        /// </summary>
        public double Other_Price_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the other quantity.
        /// </summary>
        public double Other_Quantity { get; set; }

        /// <summary>
        /// Gets or sets the other unit of measure.
        /// </summary>
        public string Other_Unit_Of_Measure { get; set; }

        /// <summary>
        /// Gets or sets the overhead category.
        /// </summary>
        public string Overhead_Category { get; set; }

        /// <summary>
        /// Gets or sets the overhead cost.
        /// </summary>
        public double Overhead_Cost { get; set; }

        /// <summary>
        /// Gets or sets the overhead cost per unit.
        /// </summary>
        public double Overhead_Cost_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the overhead price.
        /// </summary>
        public double Overhead_Price { get; set; }

        /// <summary>
        /// Gets or sets the overhead price per unit.
        /// </summary>
        public double Overhead_Price_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the overhead quantity.
        /// </summary>
        public double Overhead_Quantity { get; set; }

        /// <summary>
        /// Gets or sets the overhead unit of measure.
        /// </summary>
        public string Overhead_Unit_Of_Measure { get; set; }

        /// <summary>
        /// Gets or sets the phase code item.
        /// </summary>
        public string Phase_Code__Item { get; set; }

        /// <summary>
        /// Gets or sets the pj job.
        /// </summary>
        public double Pj_Job { get; set; }

        /// <summary>
        /// Gets or sets the price.
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// Gets or sets the price date.
        /// </summary>
        public DateTime Price_Date { get; set; }

        /// <summary>
        /// Gets or sets the pricing method.
        /// </summary>
        public short Pricing_Method { get; set; }

        /// <summary>
        /// Gets or sets the production unit descript.
        /// </summary>
        public string Production_Unit_Descript { get; set; }

        /// <summary>
        /// Gets or sets the production units.
        /// </summary>
        public double Production_Units { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public double Quantity { get; set; }

        /// <summary>
        /// Gets or sets the received from vendor on.
        /// </summary>
        public string Received_From_Vendor_On { get; set; }

        /// <summary>
        /// Gets or sets the reference number.
        /// </summary>
        public string Reference_Number { get; set; }

        /// <summary>
        /// Gets or sets the requested date.
        /// </summary>
        public DateTime Requested_Date { get; set; }

        /// <summary>
        /// Gets or sets the response due date.
        /// </summary>
        public DateTime Response_Due_Date { get; set; }

        /// <summary>
        /// Gets or sets the schedule impact.
        /// </summary>
        public string Schedule_Impact { get; set; }

        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        public double Sequence { get; set; }

        /// <summary>
        /// Gets or sets the SOV last sent status.
        /// </summary>
        public short SOV_Last_Sent_Status { get; set; }

        /// <summary>
        /// Gets or sets the spec section.
        /// </summary>
        public string Spec_Section { get; set; }

        /// <summary>
        /// Gets or sets the subcontract category.
        /// </summary>
        public string Subcontract_Category { get; set; }

        /// <summary>
        /// Gets or sets the subcontract cost.
        /// </summary>
        public double Subcontract_Cost { get; set; }

        /// <summary>
        /// Gets or sets the subcontract cost per unit.
        /// </summary>
        public double Subcontract_Cost_Per_Unit { get; set; }

        /// <summary>
        /// Gets or sets the subcontract price.
        /// </summary>
        public double Subcontract_Price { get; set; }

        /// <summary>
        /// Gets or sets the subcontract price unit.
        /// </summary>
        public double Subcontract_PriceUnit { get; set; }

        /// <summary>
        /// Gets or sets the subcontract quantity.
        /// </summary>
        public double Subcontract_Quantity { get; set; }

        /// <summary>
        /// Gets or sets the subcontract unit of measure.
        /// </summary>
        public string Subcontract_Unit_Of_Measure { get; set; }

        /// <summary>
        /// Gets or sets the total cost.
        /// </summary>
        public double Total_Cost { get; set; }

        /// <summary>
        /// Gets or sets the total price.
        /// </summary>
        public double Total_Price { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public short Type { get; set; }

        /// <summary>
        /// Gets or sets the type description.
        /// </summary>
        public string Type_Description { get; set; }

        /// <summary>
        /// Gets or sets the unit cost.
        /// </summary>
        public double Unit_Cost { get; set; }

        /// <summary>
        /// Gets or sets the unit of measure.
        /// </summary>
        public string Unit_Of_Measure { get; set; }

        /// <summary>
        /// Gets or sets the unit price.
        /// </summary>
        public double Unit_Price { get; set; }

        /// <summary>
        /// Gets or sets the unit price CI.
        /// </summary>
        public bool Unit_Price_CI { get; set; }

        /// <summary>
        /// Gets or sets the user amt.
        /// </summary>
        public bool User_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user cost amt.
        /// </summary>
        public bool User_Cost_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user cost ot amt.
        /// </summary>
        public bool User_Cost_Ot_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user cost ov amt.
        /// </summary>
        public bool User_Cost_Ov_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user eq amt.
        /// </summary>
        public bool User_Eq_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user eq cost amt.
        /// </summary>
        public bool User_Eq_Cost_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user la amt.
        /// </summary>
        public bool User_La_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user la cost amt.
        /// </summary>
        public bool User_La_Cost_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user ma amt.
        /// </summary>
        public bool User_Ma_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user ma cost amt.
        /// </summary>
        public bool User_Ma_Cost_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user ot amt.
        /// </summary>
        public bool User_Ot_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user ov amt.
        /// </summary>
        public bool User_Ov_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user su amt.
        /// </summary>
        public bool User_Su_Amt { get; set; }

        /// <summary>
        /// Gets or sets the user su cost amt.
        /// </summary>
        public bool User_Su_Cost_Amt { get; set; }

        /// <summary>
        /// Gets or sets the vendor.
        /// </summary>
        public string Vendor { get; set; }

        /// <summary>
        /// Gets or sets the vendor price.
        /// </summary>
        public double Vendor_Price { get; set; }

        /// <summary>
        /// Gets or sets the vendor contact.
        /// </summary>
        public string VendorContact { get; set; }

    }
}
