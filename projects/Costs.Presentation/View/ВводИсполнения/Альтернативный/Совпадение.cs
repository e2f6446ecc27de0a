/*
 * Scores how well a recognized contract matches a candidate by collecting the names of the
 * properties that are equal: contract number, supplier INN, registry number and contract date.
 * Instances order by the number of matches, so sorting candidates ranks them by similarity.
 * ToString lists the matched names joined by commas, or "-" when nothing matched.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Mirivex.Clr;
using Costs.Presentation.View.ВводИсполненияLight;

namespace Costs.Presentation.View.ВводИсполнения.Альтернативный
{
    internal class Совпадение : IComparable<Совпадение>, IComparable
    {
        public int СовпалоСвойств
        {
            get { return _совпалиСвойства.Count; }
        }

        /// <summary>
        /// Names are added in a fixed order: number, INN, registry number, date.
        /// </summary>
        private readonly IList<string> _совпалиСвойства = new List<string>();

        public Совпадение([CanBeNull] КонтрактDto recognized, [NotNull] КонтрактDto item)
        {
            // A null recognized contract yields zero matches.
            if (recognized != null)
            {
                // Null or empty recognized fields never count, so two blank values are not a
                // match.
                if (!recognized.НомерКонтракта.IsNullOrEmpty() && recognized.НомерКонтракта == item.НомерКонтракта)
                    _совпалиСвойства.Add("Номер контракта");

                if (!recognized.ПоставщикИНН.IsNullOrEmpty() && recognized.ПоставщикИНН == item.ПоставщикИНН)
                    _совпалиСвойства.Add("ИНН поставщика");

                if (!recognized.РеестровыйНомерКонтракта.IsNullOrEmpty() && recognized.РеестровыйНомерКонтракта == item.РеестровыйНомерКонтракта)
                    _совпалиСвойства.Add("Реестровый номер контракта");

                // A missing recognized date is skipped the same way.
                if (recognized.ДатаКонтракта != null && recognized.ДатаКонтракта == item.ДатаКонтракта)
                    _совпалиСвойства.Add("Дата заключения контракта");
            }
        }

        public int CompareTo(Совпадение other)
        {
            // Example: a match on number and INN (2) compares greater than a match on date alone
            // (1). A null other throws.
            return СовпалоСвойств.CompareTo(other.СовпалоСвойств);
        }

        public int CompareTo(object obj)
        {
            var other = obj as Совпадение;
            if (other != null)
                return CompareTo(other);

            // Any non-Совпадение argument, null included, makes this instance sort first.
            return -1;
        }

        public override string ToString()
        {
            if (СовпалоСвойств == 0)
                return "-";

            return _совпалиСвойства.Join(", ");
        }
    }
}
