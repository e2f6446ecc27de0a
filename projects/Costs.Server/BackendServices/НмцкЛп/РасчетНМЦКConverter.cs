/*
 * Converts a medicine price calculation between its transfer object and its stored form, where all
 * rows are kept in one JSON string. ToPersistent copies the header fields and serializes each row,
 * with its medicine details, into that string. FromPersistent reverses this through
 * DeserializeToНМЦКДляЛекарствRows, which reads leniently: a strict Newtonsoft pass runs first,
 * then a pass that skips errors and accepts bare numbers as prices. A row that fails to convert is
 * dropped rather than failing the whole list. On read, units of measure are matched against the
 * OKEI service's list, and each row's code is classified as ОКПД2 or КТРУ from its shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.ClientApi.Interfaces.РасчетНмцкЛп;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.NH.Models.НмцкЛп;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;

namespace Costs.Server.BackendServices.НмцкЛп
{
	/// <summary>
	/// Both injected services are used only on the read path: units for row lookup and the ОКПД2
	/// set for code classification.
	/// </summary>
	internal class РасчетНМЦКConverter
	{
		/// <summary>
		/// The pattern is anchored at both ends, so only a whole code of this exact shape matches.
		/// InferКодКлассификаторKind treats a match as ОКПД2 even when the code is absent from the
		/// ОКПД2 service.
		/// </summary>
		private static string есклпPattern = @"^21\.\d{2}\.\d{2}\.\d{3}-\d{6}-1-\d{5}-\d{13}$";
		private static Regex есклп = new Regex(есклпPattern);
		private readonly OkeiService _okeiService;
		private readonly IОкпд2Service _окпд2Service;

		public РасчетНМЦКConverter(OkeiService okeiService, IОкпд2Service окпд2Service)
		{
			_okeiService = okeiService;
			_окпд2Service = окпд2Service;
		}

		public РасчетНмцкЛпPersistent ToPersistent(РасчетНмцкЛпDto расчет)
		{
			if (расчет == null)
			{
				return null;
			}

			var result = new РасчетНмцкЛпPersistent();
			result.Id = расчет.Id;
			result.Version = расчет.Version;
			result.Название = расчет.Название ?? "";
			result.ДатаРасчета = расчет.ДатаРасчета;
			result.ВидРасчета = расчет.ВидРасчетаДляЛП;
			result.ПорядокПовторногоРасчета = расчет.ПорядокПовторногоРасчета;
			result.Описание = расчет.Описание;
			// Every calculation saved through this converter is flagged as a medicine calculation.
			result.ДляЛекарства = true;
			// Zero decimal places counts as unset and is stored as 2. FromPersistent applies the
			// same rule on read.
			result.ЗнаковПослеЗапятой = расчет.ЗнаковПослеЗапятойВЦене == 0 ? 2 : расчет.ЗнаковПослеЗапятойВЦене;
			// Строки must not be null, because SerializeRows calls Select on it directly.
			result.SerializedНМЦКrows = SerializeRows(расчет.Строки);

			return result;
		}

		public РасчетНмцкЛпDto FromPersistent(РасчетНмцкЛпPersistent value)
		{
			if (value == null)
			{
				return null;
			}

			// A null ПорядокПовторногоРасчета comes back as the enum's default value.
			return new РасчетНмцкЛпDto
			{
				Id = value.Id,
				Version = value.Version,
				Название = value.Название,
				ДатаРасчета = value.ДатаРасчета,
				ВидРасчетаДляЛП = value.ВидРасчета,
				ПорядокПовторногоРасчета = value.ПорядокПовторногоРасчета.GetValueOrDefault(),
				Описание = value.Описание,
				ЗнаковПослеЗапятойВЦене = value.ЗнаковПослеЗапятой == 0 ? 2 : value.ЗнаковПослеЗапятой,
				Строки = DeserializeToНМЦКДляЛекарствRows(value.SerializedНМЦКrows)
			};
		}

		/// <summary>
		/// Only the OKEI code of the unit is kept, and its name is dropped; on read the unit is
		/// rebuilt from the service list. Additional prices are written only to СписокДопЦен, so
		/// after a save and a load any Цена4 or Цена5 value sits in that list.
		/// </summary>
		private string SerializeRows(ICollection<СтрокаРасчетаНМЦКДляЛекарствDto> rows)
		{
			return JsonConvert.SerializeObject(
				rows.Select(z => new НМЦКRowPersistent
				{
					НаименованиеТРУ = z.НаименованиеТРУ,
					Количество = z.Количество,
					ОКПД = z.Код,
					СписокДопЦен = z.ДопЦены.Select(x => x.ToPersistent())?.ToList(),
					ЕдиницаИзмеренияОКЕИ = z.ЕдиницаИзмерения?.КодОКЕИ,
					Цена1 = z.Цена1.ToPersistent(),
					Цена2 = z.Цена2.ToPersistent(),
					Цена3 = z.Цена3.ToPersistent(),
					СредневзвешеннаяЦена = z.СредневзвешеннаяЦена.ToPersistent(),
					НДС = z.НДС,
					ОптоваяНадбавка = z.ОптоваяНадбавка,
					ВидСледующейЦеныПовторногоРасчета = z.ВидСледующейЦеныПовторногоРасчета.ToPersistent(),
					ПредельнаяЦена = z.ПредельнаяЦена.ToPersistent(),
					Order = z.Order,
					Лекарство = SerializeЛекарство(z.ЛекарственныйПрепарат),
					ЯвляетсяЖНВЛП = z.ЯвляетсяЖНВЛП
				})
				.ToList());
		}

		/// <summary>
		/// A null medicine still produces a non-null object, with null text fields and 0 for the
		/// numeric ones.
		/// </summary>
		private НМЦКЛекарствоPersistent SerializeЛекарство(ЛекарственныйПрепаратНмцкЛпDto лекарство)
		{
			var result = new НМЦКЛекарствоPersistent();
			result.КодМНН = лекарство?.КодМНН;
			result.ВнешнийКодМНН = лекарство?.ВнешнийКодМНН;
			result.НаименованиеМНН = лекарство?.НаименованиеМНН;
			result.ТорговоеНаименование = лекарство?.ТорговоеНаименование;
			result.ЛекарственнаяФорма = лекарство?.ЛекарственнаяФорма;
			result.ЗначениеДозировки = лекарство?.ЗначениеДозировки ?? 0;
			result.ЕдиницаИзмеренияДозировкиКод = лекарство?.ЕдиницаИзмеренияДозировки?.КодОКЕИ;
			result.ЕдиницаИзмеренияДозировкиНазвание = лекарство?.ЕдиницаИзмеренияДозировки?.Наименование;
			result.ПолнаяФормаДозировки = лекарство?.ПолнаяФормаДозировки;
			result.НомерРегУдостоверения = лекарство?.НомерРегУдостоверения;
			result.ВладелецРегУдостоверения = лекарство?.ВладелецРегУдостоверения;
			result.Производитель = лекарство?.Производитель;
			result.СтранаПроизводителяКод = лекарство?.СтранаПроизводителя?.Код;
			result.СтранаПроизводителяНазвание = лекарство?.СтранаПроизводителя?.Наименование;
			result.НазваниеУпаковки = лекарство?.НазваниеУпаковки;
			result.КомплектностьУпаковки = лекарство?.КомплектностьУпаковки;
			result.КолвоУпаковкиПервичное = лекарство?.КолвоУпаковкиПервичное ?? 0;
			result.КолвоУпаковкиВторичное = лекарство?.КолвоУпаковкиВторичное ?? 0;
			result.ВзаимозаменяемыеЛекарстваСмннКоды = лекарство?.ВзаимозаменяемыеЛекарстваСмннКоды;
			result.ШтрихкодAggregated = лекарство?.ШтрихкодAggregated;
			result.ВзаимозаменяемыеЛекарстваШтрихкоды = лекарство?.ВзаимозаменяемыеЛекарстваШтрихкоды;
			return result;
		}

		/// <summary>
		/// A null stored medicine still yields a DTO. Its unit and country are new objects built
		/// from possibly null parts, so after a load they are never null.
		/// </summary>
		private ЛекарственныйПрепаратНмцкЛпDto DeserializeЛекарство(НМЦКЛекарствоPersistent лекарство)
		{
			return new ЛекарственныйПрепаратНмцкЛпDto
			{
				КодМНН = лекарство?.КодМНН,
				ВнешнийКодМНН = лекарство?.ВнешнийКодМНН,
				НаименованиеМНН = лекарство?.НаименованиеМНН,
				ТорговоеНаименование = лекарство?.ТорговоеНаименование,
				ЛекарственнаяФорма = лекарство?.ЛекарственнаяФорма,
				ЗначениеДозировки = лекарство?.ЗначениеДозировки ?? 0,
				ЕдиницаИзмеренияДозировки = new ЕдиницаИзмерения(лекарство?.ЕдиницаИзмеренияДозировкиКод,
					лекарство?.ЕдиницаИзмеренияДозировкиНазвание),
				ПолнаяФормаДозировки = лекарство?.ПолнаяФормаДозировки,
				НомерРегУдостоверения = лекарство?.НомерРегУдостоверения,
				ВладелецРегУдостоверения = лекарство?.ВладелецРегУдостоверения,
				Производитель = лекарство?.Производитель,
				СтранаПроизводителя = new Страна
				{
					Код = лекарство?.СтранаПроизводителяКод,
					Наименование = лекарство?.СтранаПроизводителяНазвание
				},
				НазваниеУпаковки = лекарство?.НазваниеУпаковки,
				КомплектностьУпаковки = лекарство?.КомплектностьУпаковки,
				КолвоУпаковкиПервичное = лекарство?.КолвоУпаковкиПервичное ?? 0,
				КолвоУпаковкиВторичное = лекарство?.КолвоУпаковкиВторичное ?? 0,
				ВзаимозаменяемыеЛекарстваСмннКоды = лекарство?.ВзаимозаменяемыеЛекарстваСмннКоды,
				ШтрихкодAggregated = лекарство?.ШтрихкодAggregated,
				ВзаимозаменяемыеЛекарстваШтрихкоды = лекарство?.ВзаимозаменяемыеЛекарстваШтрихкоды
			};
		}

		public IList<СтрокаРасчетаНМЦКДляЛекарствDto> DeserializeToНМЦКДляЛекарствRows(string serialized)
		{
			// A null or empty string gives an empty list, and the unit service is not called.
			if (string.IsNullOrEmpty(serialized))
			{
				return new List<СтрокаРасчетаНМЦКДляЛекарствDto>();
			}

			// The unit list is fetched once per call and shared by the lookup for every row.
			var всеЕдиницыИзмерения = _okeiService.GetЕдиницаИзмеренияList().ToList();
			Func<string, ЕдиницаИзмерения> findЕдFunc = (океиЕдиницыИзмерения) =>
			{
				// The probe carries only the code and a null name. The first listed unit that
				// Equals it is used; with no match, the row's unit is null.
				var едизм = new ЕдиницаИзмерения(океиЕдиницыИзмерения, null);
				return всеЕдиницыИзмерения.FirstOrDefault(z => Equals(z, едизм));
			};

			return DeserializePersistentRows(serialized)
				.Select(z => ToRowDto(z, findЕдFunc))
				.Where(x => x != null)
				.ToList();
		}

		/// <summary>
		/// Reads a price stored as a bare JSON number into a price whose source is Исходная, for
		/// example 12.5 becomes Цена 12.5. An object is read as a price object. Any other token
		/// yields null, as does a failed conversion. This converter is used only on the lenient
		/// read pass, and it never writes.
		/// </summary>
		private class ЦенаЛпPersistentJsonConverter : JsonConverter
		{
			public override bool CanConvert(Type objectType)
			{
				if (objectType == typeof(ЦенаЛпPersistent))
				{
					return true;
				}

				return false;
			}

			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				try
				{
					object value = reader.Value;
					// Json.NET reports integer tokens as long and fractional ones as double. For
					// example, 7 is read as long 7, then becomes double 7.0, then decimal 7.
					if (value is double || value is long)
					{
						var d = Convert.ToDouble(value);
						var цена = new ЦенаЛпPersistent
						{
							Источник = ИсточникЦеныPersistent.Исходная,
							Цена = (decimal)d
						};
						return цена;
					}
					else if (reader.TokenType == JsonToken.StartObject)
					{
						// The object is converted with a default serializer, not the one passed
						// in, so the lenient settings do not apply inside it.
						return JObject.Load(reader).ToObject<ЦенаЛпPersistent>();
					}
					else
					{
						// Any other token, such as a string or null, gives a null price.
						return null;
					}
				}
				catch
				{
					return null;
				}
			}

			/// <summary>
			/// Only deserialization settings register this converter, so writing goes through the
			/// default path.
			/// </summary>
			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				throw new NotSupportedException();
			}
		}

		private static void ErrorHandler(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
		{
			// Marking each error handled makes Json.NET skip the offending member and go on,
			// leaving that member at its default value.
			e.ErrorContext.Handled = true;
		}

		/// <summary>
		/// The lenient settings are used only when the strict pass throws. If that second pass also
		/// throws, the result is an empty list, so bad data is never propagated as an exception.
		/// </summary>
		private static List<НМЦКRowPersistent> DeserializePersistentRows(string serialized)
		{
			var settings = new JsonSerializerSettings
			{
				Error = ErrorHandler
			};
			settings.Converters.Add(new ЦенаЛпPersistentJsonConverter());

			List<НМЦКRowPersistent> rows;
			try
			{
				rows = JsonConvert.DeserializeObject<List<НМЦКRowPersistent>>(serialized);
			}
			catch
			{
				try
				{
					rows = JsonConvert.DeserializeObject<List<НМЦКRowPersistent>>(serialized, settings);
				}
				catch
				{
					rows = new List<НМЦКRowPersistent>();
				}
			}

			return rows;
		}

		/// <summary>
		/// Any exception while mapping a row yields null, and DeserializeToНМЦКДляЛекарствRows
		/// filters it out. The code is classified before it is copied into Код.
		/// </summary>
		private СтрокаРасчетаНМЦКДляЛекарствDto ToRowDto(НМЦКRowPersistent z, Func<string, ЕдиницаИзмерения> findЕдFunc)
		{
			try
			{
				var result = new СтрокаРасчетаНМЦКДляЛекарствDto
				{
					НаименованиеТРУ = z.НаименованиеТРУ,
					Количество = z.Количество,
					ЕдиницаИзмерения = findЕдFunc(z.ЕдиницаИзмеренияОКЕИ),
					Цена1 = z.Цена1.FromPersistent(),
					Цена2 = z.Цена2.FromPersistent(),
					Цена3 = z.Цена3.FromPersistent(),
					СредневзвешеннаяЦена = z.СредневзвешеннаяЦена.FromPersistent(),
					НДС = z.НДС,
					ВидСледующейЦеныПовторногоРасчета = z.ВидСледующейЦеныПовторногоРасчета.FromPersistent(),
					ОптоваяНадбавка = z.ОптоваяНадбавка,
					ПредельнаяЦена = z.ПредельнаяЦена.FromPersistent(),
					Order = z.Order,
					ЯвляетсяЖНВЛП = z.ЯвляетсяЖНВЛП,
					КлассификаторКода = InferКодКлассификаторKind(z.ОКПД),
					Код = z.ОКПД
				};

				// Additional prices are collected in a fixed order: Цена4, then Цена5, then the
				// entries of СписокДопЦен.
				result.ДопЦены = new List<ЦенаЛекарства>();
				if (z.Цена4 != null)
				{
					result.ДопЦены.Add(z.Цена4.FromPersistent());
				}

				if (z.Цена5 != null)
				{
					result.ДопЦены.Add(z.Цена5.FromPersistent());
				}

				if (z.СписокДопЦен != null)
				{
					result.ДопЦены.AddRange(z.СписокДопЦен.Select(x => x.FromPersistent()).ToList());
				}

				result.ЛекарственныйПрепарат = DeserializeЛекарство(z.Лекарство);

				return result;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// The code is checked in three steps. A non-empty code that is in the ОКПД2 set, or that
		/// matches the pattern, is ОКПД2. Otherwise, a code containing a dash is КтруЛекарств.
		/// Anything else, including null or empty, falls back to ОКПД2. For example, an unlisted
		/// "21.20.10" is ОКПД2, while an unlisted "21.20.10-1" is КтруЛекарств.
		/// </summary>
		private КлассификаторКода InferКодКлассификаторKind(string окпд2OrКтру)
		{
			if (!окпд2OrКтру.IsNullOrEmpty())
			{
				if (_окпд2Service.All.Contains(окпд2OrКтру) || есклп.IsMatch(окпд2OrКтру))
				{
					return КлассификаторКода.ОКПД2;
				}
			}

			if (!окпд2OrКтру.IsNullOrEmpty() && окпд2OrКтру.Contains('-'))
			{
				return КлассификаторКода.КтруЛекарств;
			}

			return КлассификаторКода.ОКПД2;
		}
	}
}
