/*
 * Exposes a contract completing record read-only for readers working across scheme versions; it
 * shares its contractInfo and customer types with the cancellation record.
 */
namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IcontractCompletingDataType {
        IcontractCompletingDataTypeContractInfo contractInfo { get; }

        IcustomerInfoType customer { get; }
        string guid { get; }
        string registrationNumber { get; }
        System.DateTime createDateTime { get; }
        bool statusSpecified { get; }
        string contractCompletingStatusType_status { get; }
        long version { get; }
        /// <summary>
        /// version is a non-nullable long, so versionSpecified is what tells whether it was given;
        /// completedSpecified does the same for completed.
        /// </summary>
        bool versionSpecified { get; }
        bool completed { get; }
        bool completedSpecified { get; }
        string contractRegNumber { get; }
        bool termination { get; }
    }
}
