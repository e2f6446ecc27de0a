/*
 * Result of comparing specifications: two lists of unmatched СпецификацияЗакупки, a list of
 * matched pairs and any Exception raised.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;

namespace Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения
{
    public class РезультатПроверкиСидовСпецификацийИзвещения
    {
        public Exception Exception { get; set; }
        public List<СпецификацияЗакупки> НетВЭЭ { get; set; }
        public List<СпецификацияЗакупки> НетВЕИС { get; set; }
        public List<СпецификацияЗакупкиPair> Совпадают { get; set; }

        /// <summary>
        /// False whenever Exception is set; otherwise true only when both unmatched lists are
        /// empty, and both lists must be non-null here.
        /// </summary>
        public bool ПолностьюСовпадают
        {
            get
            {
                if (Exception != null)
                {
                    return false;
                }
                return НетВЭЭ.Count == 0 && НетВЕИС.Count == 0;
            }
        }
    }
}
