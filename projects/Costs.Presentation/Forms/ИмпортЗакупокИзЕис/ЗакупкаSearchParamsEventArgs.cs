/*
 * Event arguments that carry the search parameters to StartSearch, and the selected rows, parts
 * and grid filter to StartSaving.
 */
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
    public class ЗакупкаSearchParamsEventArgs : EventArgs
    {        
        public ЗакупкаSearchParams Params;
    }
    
    public class ЗакупкаInfosAndPartsEventArgs : EventArgs
    {        
        public IList<ЗакупкаInfo> Закупки;
        public Costs.Domain.PurchasePart PartsToImport;
        public string GridFilter;
    }
}
