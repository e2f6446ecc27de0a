/*
 * Result panel of the payment import, with pages named by ИмпортОплатValidationResultControlPage
 * that can be activated or hidden. It is filled with one record's ValidationResult, with
 * ErrorsStatistics for all records and with the save results. It raises plain events for its
 * actions, and PageChanged carries the new page.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.ИмпортОплат
{
    public interface IИмпортОплатValidationResultControl
    {
        event System.EventHandler ВыбратьКонтракт;
        event System.EventHandler НайтиКонтракт;
        event System.EventHandler НастроитьУникальныйКлюч;
        event System.EventHandler СнятьОтметкуСДубликатов;
        event ObjectHandler<ИмпортОплатValidationResultControlPage> PageChanged;
        event System.EventHandler ОбновитьВсеОшибки;

        void ActivatePage(ИмпортОплатValidationResultControlPage page);

        void SetPageVisible(ИмпортОплатValidationResultControlPage page, bool visible);

        void SetRecordValidation(Tools.Core.ИмпортОплат.ДокументОбОплатеDto record, Mirivex.Clr.Standard.ValidationResult validationResult);

        void SetAllRecordValidation(System.Collections.Generic.IEnumerable<ErrorsStatistics> validationResult);

        void SetSaveLog(System.Collections.Generic.IEnumerable<Costs.Tools.Core.ИмпортОплат.SaveActionResult> list);
    }
}
