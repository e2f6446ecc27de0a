/*
 * Collects purchase/contract identifier pairs for the 44 and 223 procurement schemes. It converts
 * them into a `ZakupkiEisIds` that keeps the two schemes in separate lists. Callers fill
 * `IdsInfo44` and `IdsInfo223`, then call `ToZakupkiEisIds`.
 */
using Costs.Eis.ContractsAndNotifications;
using System.Collections.Generic;
using System.Linq;

namespace Costs.ClientApi.ServerInteraction.Services
{

	public class ZakupkiEisIdsInfo
	{
		/// <summary>
		/// Both lists start empty, so `ToZakupkiEisIds` works even when only one scheme has been
		/// filled.
		/// </summary>
		public IList<PurchaseAndContract44IdsInfo> IdsInfo44 = new List<PurchaseAndContract44IdsInfo>();
		public IList<PurchaseAndContract223IdsInfo> IdsInfo223 = new List<PurchaseAndContract223IdsInfo>();

		/// <summary>
		/// Projects every info object to a `PurchaseAndContractRegnumPair`. It then calls
		/// `RemoveDuplicates` on the finished object, so duplicates are removed in the result and
		/// the input lists are left as they are.
		/// </summary>
		public ZakupkiEisIds ToZakupkiEisIds()
		{
			var pair = new ZakupkiEisIds()
			{
				PurchaseAndContract223Regnums = IdsInfo223.Select(x=>x.ToPurchaseAndContract223Regnum()).ToList(),
				PurchaseAndContract44Regnums = IdsInfo44.Select(x=>x.ToPurchaseAndContract44Regnum()).ToList(),
			};

			pair.RemoveDuplicates();
			return pair;
		}
	}

	/// <summary>
	/// Holds a 44-scheme purchase number and contract regnum. `ToString` gives, for example, `"pn:
	/// 123 | cn: 456"`.
	/// </summary>
	public class PurchaseAndContract44IdsInfo
	{
		public string PurchaseNumber { get; set; }
		public string ContractRegnum { get; set; }
		public override string ToString()
		{
			return "pn: " + PurchaseNumber + " | cn: " + ContractRegnum;
		}

		public PurchaseAndContractRegnumPair ToPurchaseAndContract44Regnum()
		{
			return new PurchaseAndContractRegnumPair{pn = PurchaseNumber, cn = ContractRegnum};
		}
	}
	/// <summary>
	/// Has the same shape as the 44-scheme class. The only difference is that its pairs go into the
	/// 223 list of the result.
	/// </summary>
	public class PurchaseAndContract223IdsInfo
	{
		public string PurchaseNumber { get; set; }
		public string ContractRegnum { get; set; }
		public override string ToString()
		{
			return "pn: " + PurchaseNumber + " | cn: " + ContractRegnum;
		}
		public PurchaseAndContractRegnumPair ToPurchaseAndContract223Regnum()
		{
			return new PurchaseAndContractRegnumPair { pn = PurchaseNumber, cn = ContractRegnum };
		}
	}
}
