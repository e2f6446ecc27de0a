namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.GeneratorHelpers
{
	using Costs.Eis.FZ44.Export.XmlGenerators;

	/// <summary>
	/// Extension helpers for writing address registry blocks into export XML through
	/// XmlConstructor.
	/// </summary>
	internal static class GALLAVOHelper
	{
		/// <summary>
		/// Записывает в xml блок с информацией о ГАР
		/// </summary>
		/// <param name="constructor">Строитель xml</param>
		/// <param name="element">Название корневого элемента</param>
		/// <param name="gallavoGuid">Уникальный идентификатор ГАР</param>
		/// <param name="местоПоставки">Наименование места доставки</param>
		public static void WriteByGALLAVOInfoType(this XmlConstructor constructor, string element, string gallavoGuid, string местоПоставки)
		{
			// Each using block closes its tag on dispose, so the nesting order here fixes the
			// element order in the output.
			using (constructor.AutoTag(element, null, false, "http://zakupki.gov.ru/oos/common/1"))
			{
				using (constructor.AutoTag("countryInfo", null, false, "http://zakupki.gov.ru/oos/base/1"))
				{
					// The country code is always written as "643", whatever the arguments.
					constructor.NodeValue("countryCode", "643");
				}
				using (constructor.AutoTag("GALLAVOInfo"))
				{
					constructor.NodeValue("GALLAVOGuid", gallavoGuid);
				}
				// The deliveryPlace element is skipped when the place name is empty.
				constructor.NotEmpty.NodeValue("deliveryPlace", местоПоставки);
			}
		}
	}
}
