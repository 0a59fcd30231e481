namespace VelreLor.SetupInfrastructure.Setup.ViewModel
{
    /// <summary>
    /// Names of the properties every setup page raises changes for.
    /// </summary>
    public static class PagePropertyNames
    {
        /// <summary>The page's name.</summary>
        public const string Name = "Name";

        /// <summary>The page's help topic.</summary>
        public const string HelpTopic = "HelpTopic";

        /// <summary>The page's list of items.</summary>
        public const string ListItems = "ListItems";
    }
}
