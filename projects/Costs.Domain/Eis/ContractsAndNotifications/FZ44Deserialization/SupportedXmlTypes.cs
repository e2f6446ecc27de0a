/*
 * Groups Scheme.Fz44 serializer types into categories as static read-only collections of Type
 * objects: notifications, notification changes, protocols, contracts and contract procedures. A
 * combined set merges the first two categories so both can be checked in one lookup. Every
 * collection is built once, during type initialization, in the order the fields are written. The
 * readonly modifier fixes only the references, so the collection contents themselves stay mutable.
 * Listing a type here does not deserialize anything; it only records which generated types belong
 * to each category.
 */
namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class SupportedXmlTypes
    {
        /// <summary>
        /// Entries are exact Type objects from the Scheme.Fz44 namespace. As a List it keeps this
        /// order and allows duplicates, and Contains on it is a linear scan. A subclass of a listed
        /// type is not itself an element of the list.
        /// </summary>
        public static readonly List<Type> NotificationTypes = new List<Type>()
        {
            typeof(Scheme.Fz44.zfcs_notificationEFType)
            ,typeof(Scheme.Fz44.zfcs_notificationEPType)
            ,typeof(Scheme.Fz44.zfcs_notificationOKType)
            ,typeof(Scheme.Fz44.zfcs_notificationOKDType)
            ,typeof(Scheme.Fz44.zfcs_notificationOKOUType)
            ,typeof(Scheme.Fz44.zfcs_notificationZakAType)
            ,typeof(Scheme.Fz44.zfcs_notificationZakKType)
            ,typeof(Scheme.Fz44.zfcs_notificationZakKDType)
            ,typeof(Scheme.Fz44.zfcs_notificationZakKOUType)
            ,typeof(Scheme.Fz44.zfcs_notificationZKType)
            ,typeof(Scheme.Fz44.zfcs_notificationZPType)
            ,typeof(Scheme.Fz44.notificationEZKType)
            ,typeof(Scheme.Fz44.notificationEZPType)
            ,typeof(Scheme.Fz44.notificationEOKType)
            ,typeof(Scheme.Fz44.notificationEOKOUType)
            ,typeof(Scheme.Fz44.zfcs_notificationI111Type)
            ,typeof(Scheme.Fz44.zfcs_notificationCancelType)
            ,typeof(Scheme.Fz44.notificationCancelType1)
            ,typeof(Scheme.Fz44.notificationEZK2020Type)
            ,typeof(Scheme.Fz44.notificationEZT2020Type)
            ,typeof(Scheme.Fz44.notificationEF2020Type)
            ,typeof(Scheme.Fz44.notificationEOK2020Type)
        };

        /// <summary>
        /// Holds a single type and is kept apart from NotificationTypes, but both lists feed the
        /// combined set below.
        /// </summary>
        public static readonly List<Type> NotificationChangesTypes = new List<Type>()
        {
            typeof(Scheme.Fz44.zfcs_notificationEFDateChangeType)
        };

        /// <summary>
        /// Static field initializers run in textual order, so this field must stay below the two
        /// lists it reads; moved above them, both would still be null and Concat would throw during
        /// type initialization. The set is a snapshot taken at that moment, so types added to
        /// either list later do not appear here. Duplicates across the two lists collapse to one
        /// entry.
        /// </summary>
        public static readonly ISet<Type> ИзвещенияИИзменения =
            new HashSet<Type>(NotificationTypes.Concat(NotificationChangesTypes));

        /// <summary>
        /// Unlike the lists above, this is a HashSet: a type listed twice is stored once, lookups
        /// do not scan, and enumeration order is not guaranteed. Blank lines only group related
        /// entries for reading and have no effect at runtime.
        /// </summary>
        public static readonly HashSet<Type> ProtocolTypes = new HashSet<Type>()
        {
            typeof(Scheme.Fz44.zfcs_protocolCancelType)
            ,typeof(Scheme.Fz44.protocolCancelType1)

            ,typeof(Scheme.Fz44.zfcs_protocolEF1Type)
            ,typeof(Scheme.Fz44.zfcs_protocolEF2Type)
            ,typeof(Scheme.Fz44.zfcs_protocolEF3Type)
            ,typeof(Scheme.Fz44.zfcs_protocolEFInvalidationType)
            ,typeof(Scheme.Fz44.zfcs_protocolEFSingleAppType)
            ,typeof(Scheme.Fz44.zfcs_protocolEFSinglePartType)

            ,typeof(Scheme.Fz44.zfcs_protocolOK1Type)
            ,typeof(Scheme.Fz44.zfcs_protocolOK2Type)
            ,typeof(Scheme.Fz44.zfcs_protocolOKSingleAppType)
            ,typeof(Scheme.Fz44.zfcs_purchaseProlongationOKType)

            ,typeof(Scheme.Fz44.zfcs_protocolOKOU2Type)
            ,typeof(Scheme.Fz44.zfcs_protocolOKOU3Type)
            ,typeof(Scheme.Fz44.zfcs_protocolOKOUSingleAppType)

            ,typeof(Scheme.Fz44.zfcs_protocolZKType)
            ,typeof(Scheme.Fz44.zfcs_protocolZKAfterProlongType)
            ,typeof(Scheme.Fz44.zfcs_purchaseProlongationZKType)
            ,typeof(Scheme.Fz44.zfcs_protocolZPType)
            ,typeof(Scheme.Fz44.zfcs_protocolZPFinalType)

            ,typeof(Scheme.Fz44.zfcs_protocolEvasionType)

            ,typeof(Scheme.Fz44.zfcs_protocolDeviationType)
            ,typeof(Scheme.Fz44.protocolDeviationType)

            ,typeof(Scheme.Fz44.prolongationEZKType)

            ,typeof(Scheme.Fz44.protocolEZK1Type)
            ,typeof(Scheme.Fz44.protocolEZK2Type)
            ,typeof(Scheme.Fz44.protocolEZK2020FinalType)
            ,typeof(Scheme.Fz44.protocolEZK2020FinalPartType)
            ,typeof(Scheme.Fz44.protocolEOK2020FinalType)
            ,typeof(Scheme.Fz44.protocolEOK2020FinalPartType)
            ,typeof(Scheme.Fz44.protocolEOK2020FirstSectionsType)
            ,typeof(Scheme.Fz44.protocolEOK2020SecondSectionsType)
            ,typeof(Scheme.Fz44.protocolEOK2020SecondSectionsPartType)

            ,typeof(Scheme.Fz44.protocolEZP1Type)
            ,typeof(Scheme.Fz44.protocolEZP2Type)

            ,typeof(Scheme.Fz44.protocolEOKSinglePartType)
            ,typeof(Scheme.Fz44.protocolEOKSingleAppType)

            ,typeof(Scheme.Fz44.protocolEOK1Type)
            ,typeof(Scheme.Fz44.protocolEOK2Type)
            ,typeof(Scheme.Fz44.protocolEOK3Type)

            ,typeof(Scheme.Fz44.protocolEOKOUSinglePartType)
            ,typeof(Scheme.Fz44.protocolEOKOUSingleAppType)

            ,typeof(Scheme.Fz44.protocolEOKOU1Type)
            ,typeof(Scheme.Fz44.protocolEOKOU2Type)
            ,typeof(Scheme.Fz44.protocolEOKOU3Type)

            ,typeof(Scheme.Fz44.zfcs_placementResultType)

            ,typeof(Scheme.Fz44.protocolEZT2020FinalType)
            ,typeof(Scheme.Fz44.protocolEZT2020FinalPartType)

            ,typeof(Scheme.Fz44.protocolEF2020SubmitOffersType)
            ,typeof(Scheme.Fz44.protocolEF2020FinalType)
            ,typeof(Scheme.Fz44.protocolEF2020FinalPartType)

            ,typeof(Scheme.Fz44.noticeApplicationCancelType)
            ,typeof(Scheme.Fz44.noticeApplicationsAbsenceType)
        };

        /// <summary>
        /// Contract documents and their cancellations share one category.
        /// </summary>
        public static readonly List<Type> ContractTypes = new List<Type>()
        {
            typeof(Scheme.Fz44.zfcs_contract2015Type)
            ,typeof(Scheme.Fz44.zfcs_contractCancel2015Type)
        };

        /// <summary>
        /// Mirrors ContractTypes for contract procedure documents and their cancellations.
        /// </summary>
        public static readonly List<Type> ContractProcedureTypes = new List<Type>()
        {
            typeof(Scheme.Fz44.zfcs_contractProcedure2015Type)
            ,typeof(Scheme.Fz44.zfcs_contractProcedureCancel2015Type)
        };
    }
}
