namespace Costs.Domain.ПП2014_коды_НПА
{
    /// <summary>
    /// В 2014 учитывались эти данные НПА
    /// </summary>
    public static class NpaCodes2014
    {
        /// <summary>
        /// This is a public mutable array, so its elements can be changed by any caller.
        /// </summary>
        public static string[] NPACodesFor2014 = new[] {"11", "18", "15", "10", "8"};
    }
}
