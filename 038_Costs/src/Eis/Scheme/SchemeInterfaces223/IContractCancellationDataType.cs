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
    }
}
