/*
 * Sends ОтменаОпределенияПоставщика for a Закупка and queues ОтправкаЗакупкиInfo upload tasks. The
 * Check methods give bools and the Validate methods give a ValidationFailsResult. CheckResult
 * reduces such a result to a bool, and LastErrors exposes errors as strings.
 */
using System.Collections.Generic;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public interface IОтправкаИзвещенияController
    {
        bool SendОтменаОпределенияПоставщика(Закупка закупка);
        void PutUploadTaskToSendingQueue(ОтправкаЗакупкиInfo отправкаЗакупки);
        bool Check(Закупка закупка);
        bool CheckИзменения(Закупка закупка);
        bool CheckОтменаОпределенияПоставщика(Закупка закупка);

        IEnumerable<string> LastErrors { get; }
        bool CheckResult(ValidationFailsResult validationResult, bool showNoErrorInfo = false);
        ValidationFailsResult ValidateОтправкаИзвещения(Закупка закупка);
        ValidationFailsResult ValidateОтправкаИзмененияИзвещения(Закупка закупка);
    }
}
