/*
 * Declares an export of report rows for a customer to an Excel print form.
 */
using Costs.Domain;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.Reporting
{
    internal interface IДоляРосТоваровReportingService
    {
        void ВыгрузитьПечатнуюФормуВExcel(IEnumerable<ДоляРосRowModel> rows, Заказчик заказчик);
    }
}
