/*
 * Translates between enumerations through a fixed two-record table that is built lazily on first
 * use. GetЭЭCode turns a zfcs_tenderPlan2017BasementEnum value into a
 * НормативноПравовойАктПланаГрафика value, and GetContext turns that value into a nullable
 * ПричинаВнесенияИзмененийContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПГ;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr;

public static class НормативноПравовойАктПланаГрафикаMapping
{
    /// <summary>
    /// Each lookup scans this list in order and takes the first match, so a duplicated key would
    /// hide any later record.
    /// </summary>
    private static readonly Lazy<IList<Record>> mapping = new Lazy<IList<Record>>(() => new List<Record>
    {
        new Record
        {
            ЕИС = zfcs_tenderPlan2017BasementEnum.PPF553,
            ЭЭ = НормативноПравовойАктПланаГрафика.Приказ553,
            Сontext = ПричинаВнесенияИзмененийContext.КМ
        },
        new Record
        {
            ЕИС = zfcs_tenderPlan2017BasementEnum.PPF554,
            ЭЭ = НормативноПравовойАктПланаГрафика.Приказ554,
            Сontext = ПричинаВнесенияИзмененийContext.ДОГОВОР
        }
    });

    public static НормативноПравовойАктПланаГрафика GetЭЭCode(zfcs_tenderPlan2017BasementEnum еисEnum)
    {
        // An unmatched input yields the enum's default value rather than null.
        return mapping.Value.FirstOrDefault(x => x.ЕИС == еисEnum).WithStruct(x => x.ЭЭ).GetValueOrDefault();
    }

    public static ПричинаВнесенияИзмененийContext? GetContext(НормативноПравовойАктПланаГрафика ээEnum)
    {
        // Unlike GetЭЭCode, this returns the nullable result unchanged, so a miss stays null.
        return mapping.Value.FirstOrDefault(x => x.ЭЭ == ээEnum).WithStruct(x => x.Сontext);
    }

    private class Record
    {
        public zfcs_tenderPlan2017BasementEnum ЕИС;
        public НормативноПравовойАктПланаГрафика ЭЭ;
        public ПричинаВнесенияИзмененийContext Сontext;
    }
}
