namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// Names of the properties of the cost code's dollars paid page (each equals its property's name).
    /// </summary>
    public static class DollarsPaidPagePropertyNames
    {
        /// <summary>The EquipmentDescription property.</summary>
        public const string EquipmentDescription = "EquipmentDescription";

        /// <summary>The IsJTDEquipmentDollarsPdModifiable property.</summary>
        public const string IsJTDEquipmentDollarsPdModifiable = "IsJTDEquipmentDollarsPdModifiable";

        /// <summary>The IsJTDLaborDollarsPaidModifiable property.</summary>
        public const string IsJTDLaborDollarsPaidModifiable = "IsJTDLaborDollarsPaidModifiable";

        /// <summary>The IsJTDMatDollarsPaidModifiable property.</summary>
        public const string IsJTDMatDollarsPaidModifiable = "IsJTDMatDollarsPaidModifiable";

        /// <summary>The IsJTDOtherDollarsPaidModifiable property.</summary>
        public const string IsJTDOtherDollarsPaidModifiable = "IsJTDOtherDollarsPaidModifiable";

        /// <summary>The IsJTDOverheadDollarsPaidModifiable property.</summary>
        public const string IsJTDOverheadDollarsPaidModifiable = "IsJTDOverheadDollarsPaidModifiable";

        /// <summary>The IsJTDSubDollarsPaidModifiable property.</summary>
        public const string IsJTDSubDollarsPaidModifiable = "IsJTDSubDollarsPaidModifiable";

        /// <summary>The JTDEquipmentDollarsPd property.</summary>
        public const string JTDEquipmentDollarsPd = "JTDEquipmentDollarsPd";

        /// <summary>The JTDLaborDollarsPaid property.</summary>
        public const string JTDLaborDollarsPaid = "JTDLaborDollarsPaid";

        /// <summary>The JTDMatDollarsPaid property.</summary>
        public const string JTDMatDollarsPaid = "JTDMatDollarsPaid";

        /// <summary>The JTDOtherDollarsPaid property.</summary>
        public const string JTDOtherDollarsPaid = "JTDOtherDollarsPaid";

        /// <summary>The JTDOverheadDollarsPaid property.</summary>
        public const string JTDOverheadDollarsPaid = "JTDOverheadDollarsPaid";

        /// <summary>The JTDSubDollarsPaid property.</summary>
        public const string JTDSubDollarsPaid = "JTDSubDollarsPaid";

        /// <summary>The LaborDescription property.</summary>
        public const string LaborDescription = "LaborDescription";
    }
}
