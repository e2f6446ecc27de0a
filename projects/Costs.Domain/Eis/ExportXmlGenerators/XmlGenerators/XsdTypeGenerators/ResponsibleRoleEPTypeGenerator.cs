/*
 * Extension method that writes an organisation role as a single element holding its EIS
 * abbreviation. The optional namespace is passed straight through to NodeValue.
 */
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
	using Costs.Domain;

	/// <summary>
	/// Элемент/класс ResponsibleRoleType
	/// позиция в документации {fdb51942-21db-4b07-8a69-6765cff85b08}
	/// </summary>
	static class ResponsibleRoleEPTypeGenerator
	{
		public static void ResponsibleRoleEpType(this XmlConstructor constructor, РольОрганизации роль, string elementName,
			string ns = null)
		{
			constructor.NodeValue(elementName, РольОрганизацииHelper.GetEISAbbreviation(роль), ns);
		}
	}
}
