namespace E.Common
{
    public static class CommonEnum
    {
        /// <summary>
        /// A value that no stored text holds, so "column &lt;&gt; SpecialSymbol" keeps every row.
        /// </summary>
        public const string SpecialSymbol = "~!@#$%^&*";

        /// <summary>
        /// The web back end's address (settings: WebPostUrl), a format with {0} user, {1} password,
        /// {2} pass-port and {3} the page.
        /// </summary>
        public static string WebPostUrl
        {
            get { return XMLFun.GetXmlValue("WebPostUrl", "value"); }
        }

        /// <summary>
        /// The pass-port the web back end checks (settings: CheckPassPort).
        /// </summary>
        public static string CheckPassPort
        {
            get { return XMLFun.GetXmlValue("CheckPassPort", "value"); }
        }
    }
}
