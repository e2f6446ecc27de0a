namespace Costs.Decree.Dictionary.ОКВЭДpackage
{
    /// <summary>
    /// Элемент классификатора ОКВЭД (ОК 029-2007), as read from the EIS reference data.
    /// </summary>
    public class ОКВЭД : ЭлементКлассификатора
    {
        public ОКВЭД()
        {
        }

        public ОКВЭД(string код, string кодРодителя, string описание)
            : base(код, описание)
        {
            КодРодителя = кодРодителя;
        }
    }

    /// <summary>
    /// Элемент классификатора ОКВЭД2 (ОК 029-2014).
    /// </summary>
    public class ОКВЭД2 : ЭлементКлассификатора
    {
        public ОКВЭД2()
        {
        }

        public ОКВЭД2(string код, string кодРодителя, string описание)
            : base(код, описание)
        {
            КодРодителя = кодРодителя;
        }
    }
}
