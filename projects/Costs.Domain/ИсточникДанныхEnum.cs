namespace Costs.Domain
{
    /// <summary>
    /// Where a purchase or contract record came from (Закупка.ИсточникДанных, Контракт.ИсточникДанных);
    /// the Russian goods share report leaves out the ЕИС ones. НеУказан (0) is the stored default.
    /// </summary>
    public enum ИсточникДанныхEnum
    {
        НеУказан = 0,
        ЕИС = 1,
    }
}
