/*
 * Holds a count of occurrences for one import error kind.
 */
using Costs.Tools.Core.ИмпортОплат;

namespace Costs.Presentation.ИмпортОплат {

	public class ErrorsStatistics {

		public Errors Error { get; set; }

		public int Count { get; set; }
	}
}
