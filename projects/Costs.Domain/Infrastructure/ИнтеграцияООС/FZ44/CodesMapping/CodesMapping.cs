/*
 * Converts supplier statuses and characteristic types to and from the string codes of the EIS.
 * Supplier statuses have two code sets: NSI codes through switch statements and OOS codes through
 * a dictionary lookup.
 */
namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;
	using Costs.Domain;
	using Costs.Domain.Справочники;
	using Costs.Eis.Scheme.Fz44;
	
	internal static class MappingInfoExtensions {
		/// <summary>
		/// The actual code comes first, followed by the old codes.
		/// </summary>
		public static IEnumerable<long> GetAllCodes(this IMappingInfo @this) {
			yield return @this.ActualCode;
			foreach (var x in @this.OldCodes.WithEnumerable())
				yield return x;
		}

		public static IEnumerable<string> GetAllShortNames(this IMappingInfo @this) {
			yield return @this.ActualShortName;
			foreach (var x in @this.OldShortNames.WithEnumerable())
				yield return x;
		}
	}
	

	public class СтатусПоставщикаConverter {
		public static string ToNsiSupplierStatusCode(СтатусПоставщика статус) {
			switch(статус) {
				case СтатусПоставщика.Неопределен:
					return "10";
				case СтатусПоставщика.ПубличныйИлиИностранныйПоставщик:
					return "20";
				case СтатусПоставщика.СубъектМПСПГруппы1:
					return "30";
				case СтатусПоставщика.СубъектМПСПГруппы2:
					return "40";
				case СтатусПоставщика.СОНКО:
				// Both variants map to 50, so FromNsiSupplierStatusCode returns only СОНКО for it
				// and СОНКО_ООО does not survive a round trip.
				case СтатусПоставщика.СОНКО_ООО:
					return "50";
				default:
					return null;
			}
		}

		public static СтатусПоставщика? FromNsiSupplierStatusCode(string code) {
			switch(code) {
				case "10":
					return СтатусПоставщика.Неопределен;
				case "20":
					return СтатусПоставщика.ПубличныйИлиИностранныйПоставщик;
				case "30":
					return СтатусПоставщика.СубъектМПСПГруппы1;
				case "40":
					return СтатусПоставщика.СубъектМПСПГруппы2;
				case "50":
					return СтатусПоставщика.СОНКО;
				default:
					return null;
			}
		}

		/// <summary>
		/// Here СОНКО and СОНКО_ООО get separate codes, 31 and 41.
		/// </summary>
		private readonly static Dictionary<СтатусПоставщика, string> oosCodes = new Dictionary<СтатусПоставщика, string>() {
			{ СтатусПоставщика.Неопределен, "10" },
			{ СтатусПоставщика.ПубличныйИлиИностранныйПоставщик, "20" },
			{ СтатусПоставщика.СубъектМПСПГруппы1, "30" },
			{ СтатусПоставщика.СОНКО, "31" },
			{ СтатусПоставщика.СубъектМПСПГруппы2, "40" },
			{ СтатусПоставщика.СОНКО_ООО, "41" }
		};

		public static string ToOOSCode(СтатусПоставщика статус) {
			// Unmapped statuses throw instead of returning null as the NSI converters do.
			if(!oosCodes.ContainsKey(статус))
				throw new System.ApplicationException($@"Статус поставщика '{статус}' не сопоставлен с кодом из ЕИС");

			return oosCodes[статус];
		}
	}

	public static class ТипХарактеристикиЕИСMapper {
		public static string GetЕИСCode(this ТипХарактеристикиКачественнаяКоличественная self) {
			// Format D prints the underlying integer, so a member with value 2 gives "2".
			return ((int) self).ToString("D");
		}

		public static ТипХарактеристикиКачественнаяКоличественная? ToТипХарактеристики(this ktruCharacteristicTypeType self) {
			// The XmlEnum name is compared with each member's numeric code; a missing attribute or
			// no match gives null.
			var stringCode = self.GetAttribute<XmlEnumAttribute>()?.Name;
			return Enum.GetValues(typeof(ТипХарактеристикиКачественнаяКоличественная)).Cast<ТипХарактеристикиКачественнаяКоличественная?>().FirstOrDefault(x => x.Value.GetЕИСCode() == stringCode);
		}
	}
}
