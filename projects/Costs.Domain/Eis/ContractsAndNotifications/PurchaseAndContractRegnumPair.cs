/*
 * Copies РеестровыйНомерИзвещения into pn and РеестровыйНомерКонтракта into cn from an import
 * wrapper. HasPn and HasCn report whether each is non-empty, treating null as empty.
 */
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using System;

namespace Costs.Eis.ContractsAndNotifications
{
    public struct PurchaseAndContractRegnumPair
    {
        public PurchaseAndContractRegnumPair(ImportDocumentWrapper contract)
        {
            pn = contract.РеестровыйНомерИзвещения;
            cn = contract.РеестровыйНомерКонтракта;
        }

        public string pn { get; set; }
        public string cn { get; set; }

        public override string ToString() => $"pn: {pn} | cn: {cn}";

        public bool HasPn() => !String.IsNullOrEmpty(pn);

        public bool HasCn() => !String.IsNullOrEmpty(cn);
    }
}
