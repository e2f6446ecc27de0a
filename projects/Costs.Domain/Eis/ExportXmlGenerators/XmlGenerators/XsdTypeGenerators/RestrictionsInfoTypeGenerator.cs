/*
 * Extension method that writes national-regime restriction flags as a single element. It returns
 * the same constructor so that calls can be chained.
 */
namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
	using FZ44.Export.XmlGenerators;
	using Costs.Domain.Закупки;

	/// <summary>
	/// Элемент/класс RestrictionsInfoType
	/// позиция в документации {cc241fbe-195f-4c79-bcac-3b4002ae139b}
	/// </summary>
	static class RestrictionsInfoTypeGenerator
	{
		public static XmlConstructor RestrictionsInfoType(this XmlConstructor constructor, string element, ОграниченияПоНацРежиму режим, bool исключения, string обоснования)
		{
			// Нет writes nothing at all, not even an empty element.
			if (режим == ОграниченияПоНацРежиму.Нет)
			{
				return constructor;
			}
			using (constructor.AutoTag(element, null, false, "http://zakupki.gov.ru/oos/common/1"))
			{
				// The regime is a set of flags. Each of ban, restriction and advantage that is
				// present adds its own true element; for example, ban plus advantage writes two
				// flags. An absent flag writes no false element.
				if (режим.HasFlag(ОграниченияПоНацРежиму.Запрет))
				{
					constructor.NodeValue("isProhibitionForeignPurchaseObjects", true /*EXPORT Ignore false*/);
				}
				if (режим.HasFlag(ОграниченияПоНацРежиму.Ограничение))
				{
					constructor.NodeValue("isRestrictForeignPurchaseObjects",
							true /*EXPORT Ignore false*/);
				}
				if (режим.HasFlag(ОграниченияПоНацРежиму.Преимущество))
				{
					constructor.NodeValue("isPreferenseRFPurchaseObjects",
							true /*EXPORT Ignore false*/);
				}

				// The exception flag and its reason are written only when exceptions are allowed.
				if (исключения)
				{
					constructor.NodeValue("isImposibilityProhibition", true);
					constructor.NotEmpty.NodeValue("reasonImposibilityProhibition", обоснования);
				}
			}
			return constructor;
		}
	}
}
