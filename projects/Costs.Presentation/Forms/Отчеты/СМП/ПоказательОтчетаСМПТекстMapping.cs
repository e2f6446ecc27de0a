namespace Costs.Presentation.Forms.Отчеты.СМП
{
    using Costs.Tools.Core;
    using Mirivex.Clr.Standard;

    /// <summary>
    /// Texts of the small-business report's indicators. The long text is the indicator's [Description]
    /// (the report line and its wording, e.g. "Стр. 2.1. Контракты по обороне ..."); the short text, shown on
    /// the report's tabs, puts the line number on a line of its own ("Стр. 2.1.\nКонтракты по обороне ...").
    /// </summary>
    public static class ПоказательОтчетаСМПТекстMapping
    {
        public static string GetLongDescription(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return показательОтчетаСМП.GetDescription() ?? показательОтчетаСМП.ToString();
        }

        public static string GetShortDescription(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            var text = GetLongDescription(показательОтчетаСМП);
            if (!text.StartsWith("Стр."))
                return text;

            // the line number ends at the first ". " after "Стр. " (e.g. "Стр. 2.6 (с 2025 г.). ")
            var end = text.IndexOf(". ", 5);
            return end < 0 ? text : text.Substring(0, end + 1) + "\n" + text.Substring(end + 2);
        }
    }
}
