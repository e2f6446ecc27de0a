/*
 * Message classes passed over the IBusEvent bus between presentation parts. They carry a customer
 * id for loading purchases, lists of changed purchase or contract ids, an email URL for a quote
 * request, and a code for opening documentation search. They also carry the models used to create
 * a purchase from price calculations or from procurement planning.
 */
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Presentation.Controls.Models;
using Mirivex.Domain;

namespace Costs.Presentation.Events
{
    public class ЗагрузкаЗакупокBusEvent : IBusEvent
    {
        public int ЗаказчикId;
    }

    public class ЗакупкаChangedBusEvent : IBusEvent
    {
        /// <summary>
        /// Initialised to an empty list, so publishers can add ids and subscribers can iterate
        /// without a null check.
        /// </summary>
        public System.Collections.Generic.List<int> ЗакупкаIds = new System.Collections.Generic.List<int>();
    }

    public class КонтрактChangedBusEvent : IBusEvent
    {
        public System.Collections.Generic.List<int> КонтрактIds = new System.Collections.Generic.List<int>();
    }

    public class ЗапроситьКпBusEvent : IBusEvent
    {
        public string EmailUrl { get; set; }
    }

    public class ОткрытьПоискДокументацииBusEvent : IBusEvent
    {
        /// <summary>
        /// These flags tell the subscriber whether Code came from an Okpd or a Ktru selection.
        /// </summary>
        public bool IsFromOkpd;
        public bool IsFromKtru;
        public string Code;
    }

    public class СоздатьЗакупкуИзНмцкАРBusEvent : IBusEvent
    {
        public NmckStoreModel Model { get; set; }
    }

    public class СоздатьЗакупкуИзНмцкЛпBusEvent : IBusEvent
    {
        public NmckDrugsStoreModel Model { get; set; }
    }

    public class СоздатьЗакупкуИзПланированияЗакупкиBusEvent : IBusEvent
    {
        public ProcurementPreparationFullDto ProcurementPreparation { get; set; }
        public NMCKCalculation Calculation { get; set; }
    }

}
