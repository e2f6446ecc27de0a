/*
 * Writes restriction elements for export. CmnRestrictionType writes a preference and requirement
 * reference, followed by either an article 14 list of legal acts or free-text content.
 * RestrictionSt14 writes one restrictionSt14 for each act, holding its requirement types, act
 * code, an optional exception and an optional note.
 */
using System.Linq;
using Costs.Domain;
using Costs.Domain.НпаПоСтатье14;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Mirivex.Helpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
	using System.Collections.Generic;
	using Costs.Eis.FZ44.Export.XmlGenerators;
	using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

	/// <summary>
	/// Элемент/класс RestrictionType
	/// позиция в документации {44744e09-a298-4ca6-8ae9-c92cc15aeeed}
	/// </summary>
	static class RestrictionTypeGenerator
	{
		public static void CmnRestrictionType(this XmlConstructor constructor, string elementName, RestrictionsInfo restriction, string actualShortName, List <НпаПоСтатье14ДляИзвещения> usedНпа)
		{
			using (constructor.AutoTag(elementName, null, false, "http://zakupki.gov.ru/oos/common/1"))
			{
				NotificationXmlGeneratorHelper.PrefsReqsRef(constructor, "preferenseRequirementInfo", actualShortName);
				// The list of acts replaces content only when the short name equals the one mapped
				// for the art and advertising services restriction and at least one act is given.
				// With an empty list, content is written instead.
				if (actualShortName == ПреференцииКодООСMap.GetMappingInfo(Ограничения.НПА_ПриЗакупкеХудИЛирекламныхУслуг).ActualShortName && usedНпа.Any())
				{
					RestrictionSt14(constructor, "restrictionsSt14", usedНпа);
				}
				else
				{
					constructor.NotEmpty.NodeValue("content", restriction.Content);
				}
			}
		}

		public static void RestrictionSt14(this XmlConstructor constructor, string elementName, List <НпаПоСтатье14ДляИзвещения> нпаs)
		{
			// A null type is skipped, so each act yields zero, one or two requirementType entries.
			// The type is written as the enum member's name.
			void AddNpaSt14TypeInfo(ТипОграничения? типОграничения)
			{
				if (типОграничения == null) { return; }

				using (constructor.AutoTag("requirementType"))
				{
					constructor.NodeValue("type", типОграничения.Value.ToString());
				}
			}

			using (constructor.AutoTag(elementName, null, true, "http://zakupki.gov.ru/oos/common/1"))
			{
				foreach (var npa in нпаs)
				{
					using (constructor.AutoTag("restrictionSt14"))
					{
						using (constructor.AutoTag("requirementsType"))
						{
							AddNpaSt14TypeInfo(npa.ТипОграничения1);
							AddNpaSt14TypeInfo(npa.ТипОграничения2);
						}

						using (constructor.AutoTag("NPAInfo"))
						{
							constructor.NodeValue("code", npa.КодНПА, "http://zakupki.gov.ru/oos/base/1");
						}

						// exception is written only when exceptions are allowed. Its ban flag is
						// fixed to true and is followed by the reason text.
						if (npa.ДопускаютсяИсключения)
						{
							using (constructor.AutoTag("exception"))
							{
								constructor.Bool("imposibilityBan", true);
								constructor.NodeValue("imposibilityBanReason", npa.ПричинаДопускаИсключений);
							}
						}

						// The note is left out when it is null, empty or whitespace.
						if (!string.IsNullOrWhiteSpace(npa.Примечание)) { constructor.NodeValue("note", npa.Примечание); }
					}
				}
			}
		}
	}
}
