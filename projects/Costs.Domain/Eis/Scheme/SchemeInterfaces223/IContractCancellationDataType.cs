/*
 * Exposes a contract cancellation record read-only, so readers can take it from any scheme
 * version's class that implements these members.
 */
namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IContractCancellationDataType {
        string baseContractCancellationCode { get; }

        string baseRejectionDocCode { get; }

        IcontractCompletingDataTypeContractInfo contractInfo { get; }

        IcustomerInfoType customer { get; }

        IcustomerInfoType placer { get; }
        string guid { get; }
        string registrationNumber { get; }
        System.DateTime createDateTime { get; }
        System.DateTime publicationDate { get; }
        /// <summary>
        /// publicationDate is a non-nullable DateTime, so this flag, not the date, tells whether a
        /// publication date was given; versionSpecified and completedSpecified do the same for
        /// version and completed.
        /// </summary>
        bool publicationDateSpecified { get; }
        long version { get; }
        bool versionSpecified { get; }
        bool completed { get; }
        bool completedSpecified { get; }
        string contractRegNumber { get; }
        System.DateTime completionDate { get; }
        bool termination { get; }
        string baseContractCancellationName { get; }
        string baseRejectionDocName { get; }
        /// <summary>
        /// Unlike publicationDate, this date has no Specified flag.
        /// </summary>
        System.DateTime baseRejectionDocDate { get; }
        string baseRejectionDocNum { get; }
    }
}
