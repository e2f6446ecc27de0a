/*
 * Code-and-name pair for a country, shown in lists by its name, so ToString returns null when
 * Наименование was never set.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.ReadonlyСправочники;
using NLog;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public class СтранаForОбъемViewModel
    {
        public string Код { get; set; }

        public string Наименование { get; set; }

        public override string ToString()
        {
            return Наименование;
        }
    }
}
