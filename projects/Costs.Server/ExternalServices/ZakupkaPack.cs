/*
 * Groups lists of notifications, notification documents, contracts, procedures and their
 * cancellations into one batch. None of the lists is initialised, so each is null until it is set.
 */
using Mirivex.Clr;
using System.Collections.Generic;

namespace Costs.Server.ExternalServices
{
    public class ZakupkaPack
    {
        public List<ZakupkaNotification> Notifications { get; set; }
        public List<ZakupkaNotificationDocument> NotificationDocuments { get; set; }
        public List<ZakupkaContract> Contracts { get; set; }
        public List<ZakupkaContractCancel> ContractCancels { get; set; }
        public List<ZakupkaContractProcedure> ContractProcedures { get; set; }
        public List<ZakupkaContractProcedureCancel> ContractProcedureCancels { get; set; }
    }
}
