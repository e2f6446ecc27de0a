namespace Costs.Presentation
{
    /// <summary>
    /// The reporting period of the quarterly and "1-закупки" reports: the year, the last quarter included and,
    /// when the report is split by half-years, the half-year (1 or 2; null for a report by quarters).
    /// </summary>
    public class ОтчетныйПериод
    {
        public int Год { get; set; }

        public int ПоКварталВключительно { get; set; }

        public int? Полугодие { get; set; }
    }
}
