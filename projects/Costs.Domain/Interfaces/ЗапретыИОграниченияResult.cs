/*
 * Bundles two collections of Пп1875КодInfo entries, Запреты and Ограничения. It works out their
 * combined sequence, their total count and, when exactly one entry exists, that entry. Callers can
 * pick one collection by a nullable ОграниченияПоНацРежиму value. Пп1875КодInfo describes one
 * numbered entry from an appendix, and Пп1875КвотаInfo adds a quota and a code of its own.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;



namespace Costs.Domain.Interfaces
{
    public class ЗапретыИОграниченияResult
    {
        public IReadOnlyCollection<Пп1875КодInfo> Запреты { get; }
        public IReadOnlyCollection<Пп1875КодInfo> Ограничения { get; }
        public IEnumerable<Пп1875КодInfo> All { get; }
        public int TotalCount { get; }
        public Пп1875КодInfo SingleOrNull { get; }


        private readonly IReadOnlyCollection<Пп1875КодInfo> _emptyCodes = new List<Пп1875КодInfo>();

        public ЗапретыИОграниченияResult(IReadOnlyCollection<Пп1875КодInfo> запреты, IReadOnlyCollection<Пп1875КодInfo> ограничения)
        {
            Запреты = запреты;
            Ограничения = ограничения;
            // All is a deferred Concat over both collections, so it reads their contents at
            // enumeration time rather than copying them here.
            All = Запреты.Concat(Ограничения);
            TotalCount = Запреты.Count + Ограничения.Count;
            // SingleOrNull stays null unless exactly one entry exists; for example, 0 Запреты and
            // 1 Ограничение gives that Ограничение.
            if (TotalCount == 1) SingleOrNull = Запреты.FirstOrDefault() ?? Ограничения.FirstOrDefault();
        }

        public IReadOnlyCollection<Пп1875КодInfo> GetBy(ОграниченияПоНацРежиму? ограниченияПоНацРежиму)
        {
            if (ограниченияПоНацРежиму == ОграниченияПоНацРежиму.Запрет)
            {
                return Запреты;
            }
            if (ограниченияПоНацРежиму == ОграниченияПоНацРежиму.Ограничение)
            {
                return Ограничения;
            }
            // Null or any other enum value yields this instance's empty list rather than null.
            return _emptyCodes;
        }
    }

    public class Пп1875КодInfo
    {
        public string КодОКПД2ИзПриложения { get; set; }
        public string НаименованиеТовараИзПриложения { get; set; }
        public string ПорядковыйНомерВПриложении { get; set; }
        public int НомерПриложения { get; set; }

        public string НомерИНаименование
        {
            // String concatenation treats a null part as empty, so ordinal "5" with a null name
            // gives "5 - ".
            get { return (ПорядковыйНомерВПриложении + " - " + НаименованиеТовараИзПриложения); }
        }
    }
    public class Пп1875КвотаInfo : Пп1875КодInfo
    {
        public int Квота { get; set; }
        public string КодОКПД2ДляКвоты { get; set; }
    }
}
