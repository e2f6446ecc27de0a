/*
 * Converts the bank or treasury support requirement between the domain enum and its EIS string
 * code in both directions. It searches a four-record list that is built lazily and shared by every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПГ;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr;

namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping {
	public static class БанковскоеСопровождениеКонтрактаEisCodesMap {
		
		/// <summary>
		/// Lazy builds the list once, on the first lookup, with the default thread-safe mode.
		/// </summary>
		private static readonly Lazy<List<Record>> mapProvider = new Lazy<List<Record>>(InitMap);

		private static List<Record> InitMap() =>
			new List<Record> {
					new Record() {
						КодЭэ = БанковскоеСопровождениеКонтракта.НеТребуется,
						КодЕис = "NOT_REQUIRED"
					},
					new Record() {
						КодЭэ = БанковскоеСопровождениеКонтракта.ТребуетсяБанковскоеСопровождение,
						КодЕис = "BANK_SUPPORT"
					},
					new Record() {
						КодЭэ = БанковскоеСопровождениеКонтракта.ТребуетсяКазначейскоеСопровождение,
						КодЕис = "TREASURE_SUPPORT"
					},
					new Record() {
						КодЭэ = БанковскоеСопровождениеКонтракта.ТребуетсяБанковскоеИлиКазначейскоеСопровождение,
						КодЕис = "BANK TREASURE_SUPPORT"
					},
			};
		
		/// <summary>
		/// Stored codes are upper case, so input is matched regardless of its case. A null input
		/// throws from ToUpper, and FirstOrDefault yields null when no code matches.
		/// </summary>
		public static БанковскоеСопровождениеКонтракта? Get(String кодЕис) {
			var upperКодЕИС = кодЕис.ToUpper();
			return mapProvider.Value.FirstOrDefault(x => x.КодЕис == upperКодЕИС).WithStruct(x => x.КодЭэ);
		}

		/// <summary>
		/// The "G" format turns the schema enum value into its member name, which the string
		/// overload then upper-cases and compares.
		/// </summary>
		public static БанковскоеСопровождениеКонтракта? Get(zfcs_tenderPlan2017BankSupportContractType кодЕис) {
			return Get(кодЕис.ToString("G"));
		}

		/// <summary>
		/// Returns the EIS code of the first record with this domain value; FirstOrDefault gives
		/// null when none matches.
		/// </summary>
		public static string Get(БанковскоеСопровождениеКонтракта кодЭэ) =>
			mapProvider.Value.FirstOrDefault(x => x.КодЭэ == кодЭэ).With(x => x.КодЕис);

		private class Record {
			public БанковскоеСопровождениеКонтракта КодЭэ;
			public String КодЕис;
		}
	}
}
