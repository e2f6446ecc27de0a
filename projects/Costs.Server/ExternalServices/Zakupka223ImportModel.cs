/*
 * Holds one batch of 223 procurement records: notifications, contracts and contract procedures,
 * each kept in its own list. Every record type carries a Version and an identifier. Contracts and
 * notifications share PurchaseNumber, and contracts and procedures share ContractRegnum. The
 * pack's lists have no initialisers, so each stays null until assigned.
 */
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using Mirivex.Clr;
using System;
using System.Collections.Generic;

namespace Costs.Server.ExternalServices
{
    public class Zakupka223Pack
    {
        public List<ZakupkaNotification223> Notifications { get; set; }
        public List<Zakupka223Contract> Contracts { get; set; }
        public List<ContractProcedure223> ContractProcedures { get; set; }
    }

    public class Zakupka223Contract : ZakupkaDocument
    {
        public int Version { get; set; }
        public string PurchaseNumber { get; set; }
        public string ContractRegnum { get; set; }
    }

    public class ContractProcedure223 : ZakupkaDocument
    {
        public string ProcedureRegnum { get; set; }
        public int Version { get; set; }
        public string ContractRegnum { get; set; }
    }

    public class ZakupkaNotification223 : ZakupkaDocument
    {
        public int Version { get; set; }
        public string PurchaseNumber { get; set; }
        public Notification223Type DocType { get; set; }
        public byte[] EntityBson { get; set; }
    }
}
