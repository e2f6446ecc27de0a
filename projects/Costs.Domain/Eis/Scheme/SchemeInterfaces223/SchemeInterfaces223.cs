/*
 * Result holders for 223 scheme deserialization: each result records the SchemeVersion used, and
 * each concrete class adds one public field typed for a particular scheme namespace. Cancellation
 * and performance results share the empty PerformanceContractDeserializationResult base, so a
 * consumer downcasts to reach the typed field.
 */
namespace Costs.Eis.Scheme.SchemeInterfaces223 {
	/// <summary>
	/// Holds a cancellation read with the v7_5 scheme types.
	/// </summary>
	public class ContractCancellation7DeserializationResult : PerformanceContractDeserializationResult
	{
		public Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5.contractCancellation contractCancellation_7_5;
	}
	
	public class ContractCancellation8DeserializationResult : PerformanceContractDeserializationResult
	{
		public Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3.contractCancellation contractCancellation_8_3;
	}
	
	/// <summary>
	/// Uses the Current scheme types rather than a numbered version.
	/// </summary>
	public class ContractCancellationDeserializationResult : PerformanceContractDeserializationResult
	{
		public Costs.Eis.Scheme.Scheme223.Current.contractCancellation contractCancellation_Current;
	}
	
	/// <summary>
	/// Derives directly from DeserializationResult and holds the contract through
	/// IcontractDataType, so any contract type implementing that interface can be stored.
	/// </summary>
	public class ContractDeserializationResult : DeserializationResult
	{
		public IcontractDataType contract;
	}
	
	public abstract class DeserializationResult
	{
		public SchemeVersion UsedSchemeVersion;
	}
	
	public class PerformanceContract7DeserializationResult : PerformanceContractDeserializationResult
	{
		public Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5.performanceContract performanceContract_7_5;
	}
	
	public class PerformanceContract8DeserializationResult : PerformanceContractDeserializationResult
	{
		public Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3.performanceContract performanceContract_8_3;
	}
	
	public class PerformanceContractCurrentDeserializationResult : PerformanceContractDeserializationResult
	{
		public Costs.Eis.Scheme.Scheme223.Current.performanceContract performanceContract_Current;
	}

	public abstract class PerformanceContractDeserializationResult : DeserializationResult 
	{}
}
