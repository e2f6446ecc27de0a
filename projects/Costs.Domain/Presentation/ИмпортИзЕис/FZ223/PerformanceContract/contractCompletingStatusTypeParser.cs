using System;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract {
	public static class contractCompletingStatusTypeParser {
		/// <summary>
		/// Maps a one-letter status code to the enum; any other value, null included, throws.
		/// </summary>
		public static contractCompletingStatusType ParseContractCompletingStatusType(this string v) {
			switch (v) {
				case "F": return contractCompletingStatusType.Редактирование;
				case "P": return contractCompletingStatusType.Размещено;
				case "I": return contractCompletingStatusType.Недействительно;
				case "M": return contractCompletingStatusType.Изменение;
				default:
					throw new NotImplementedException(v);
			}
		}
	}
}
