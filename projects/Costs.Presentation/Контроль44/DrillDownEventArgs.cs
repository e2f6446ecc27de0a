/*
 * Event data for the Контроль44 view: the section and parameter of a requested drill-down, or the
 * selector of a picked row.
 */
using System;
using Costs.ClientApi.Контроль44;
using Costs.Domain.Caculators;

namespace Costs.Presentation.Контроль44 {
    public class DrillDownEventArgs : EventArgs {
        public DrillDownType ТипПараметра;
        public ТипКонтроляПо44фз РазделКонтроля;
    }

    public class DrilledDownObjectEventArgs : EventArgs {
        public IКонтроль44РасшифровкаItemSelector ObjectSelector;
    }
}
