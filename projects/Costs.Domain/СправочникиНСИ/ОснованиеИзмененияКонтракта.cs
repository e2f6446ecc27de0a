/*
 * Contract-change ground with attached code-and-description documents; КодРодителя is always null,
 * Актуален is always true, and Документы stays null until assigned.
 */
using Costs.Decree.Dictionary.Interfaces;
using System.Collections.Generic;

namespace Costs.Domain.СправочникиНСИ
{
    public class ДокументОснованиеИзмененияКонтракта
    {
        public string Код { get; set; }
        public string Описание { get; set; }
    }
    public class ОснованиеИзмененияКонтракта : IОснованиеИзмененияКонтракта
    {
        public string Код { get; set; }

        public string Описание { get; set; }

        public string КодРодителя { get => null; }

        public bool Актуален { get => true; }

        public List<ДокументОснованиеИзмененияКонтракта> Документы { get; set; }
    }
}
