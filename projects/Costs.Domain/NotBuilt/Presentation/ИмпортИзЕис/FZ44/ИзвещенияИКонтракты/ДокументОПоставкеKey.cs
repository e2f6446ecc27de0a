/*
 * Value key for a ДокументОПоставке built from its date, document number and type code. As a
 * struct it compares by these fields, and ToString prints them as dd.MM.yyyy - number - type.
 */
using System;
using Costs.Domain.Контракты;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
    public struct ДокументОПоставкеKey
    {
        public ДокументОПоставкеKey(ДокументОПоставке x)
        {
            Date = x.Дата;
            Number = x.НомерДокумента;
            Type = x.КодТипаДокумента;
        }

        public DateTime Date { get; set; }
        public string Number { get; set; }
        public string Type { get; set; }

        public override string ToString()
        {
            return $"{Date:dd.MM.yyyy} - {Number} - {Type}";
        }
    }
}
