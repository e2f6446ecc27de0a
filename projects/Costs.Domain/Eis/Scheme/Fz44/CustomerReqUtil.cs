/*
 * Picks the customer requirement that applies to a given registry number from a possibly shared
 * list.
 */
namespace Costs.Eis.Scheme.Fz44 {
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using Mirivex.Clr;

	public static class CustomerReqUtil {
		public static T FindRequirement<T>(string реестровыйНомерВСПЗ, IEnumerable<T> customerRequirements)
			where T : class, ICustomerRegnumProvider {
			if(customerRequirements == null)
				return default(T);

			// A lone element is returned without checking its regnum; if Several() holds, the
			// element whose CustomerRegnum matches is returned, and two matches make
			// SingleOrDefault throw; otherwise null.
			return (customerRequirements.Count() == 1)
				? customerRequirements.First()
				: customerRequirements.Several()
					? customerRequirements.SingleOrDefault(x => x.CustomerRegnum == реестровыйНомерВСПЗ)
					: default(T);
		}
	}
}
