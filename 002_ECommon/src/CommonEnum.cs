namespace E.Common
{
    public static class CommonEnum
    {
        /// <summary>
        /// A value that no stored text holds, so "column &lt;&gt; SpecialSymbol" keeps every row.
        /// </summary>
        public const string SpecialSymbol = "~!@#$%^&*";
    }
}
