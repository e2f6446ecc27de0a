/*
 * Offers three send operations, Send, SendChanges and SendCorrection, each taking
 * ОтправкаЗакупкиInfo, with a matching Check on a Закупка for each. All six return bool, and
 * LastErrors exposes strings.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public interface IОтправкаКонтрактаВЕисService
    {
        bool Send(ОтправкаЗакупкиInfo отправкаЗакупки);
        bool SendChanges(ОтправкаЗакупкиInfo отправкаЗакупки);
        bool SendCorrection(ОтправкаЗакупкиInfo отправкаЗакупки);
        bool Check(Закупка закупка);
        bool CheckChanges(Закупка закупка);
        bool CheckCorrection(Закупка закупка);
        IEnumerable<string> LastErrors { get; }
    }
}
