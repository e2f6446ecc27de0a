/*
 * Writes a KTRU characteristic's name, type and list of values under a namespace chosen by the
 * caller; the default is the common namespace. Generate opens the namespace scope. Values then
 * writes each value as a value element and passes the same namespace on to the per-value writer.
 */
using Costs.Domain.Характеристики;
using Mirivex.Clr;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
	using FZ44.Export.XmlGenerators;

	class RefKTRUCharacteristicUniversalTypeGenerator
	{
		private readonly XmlConstructor constructor;

		public RefKTRUCharacteristicUniversalTypeGenerator(XmlConstructor constructor)
		{
			this.constructor = constructor;
		}

		/// <summary>
		/// Заполнение фирменных и общих характеристик
		/// </summary>
		public void Generate(ХарактеристикаОбъектаЗакупки refХар, string descendantsNamespace = "http://zakupki.gov.ru/oos/common/1")
		{
			using (constructor.AutoNamespace(descendantsNamespace))
			{
				// The FTP name is used when it has any non-whitespace text. Otherwise the plain
				// name is written.
				if (!string.IsNullOrWhiteSpace(refХар.НаименованиеКакНаFtp))
				{
					constructor.NodeValue("name", refХар.НаименованиеКакНаFtp);
				} else
				{
					constructor.NodeValue("name", refХар.Наименование);
				}
				// The type is written as the integer value of the enum.
				constructor.NodeValue("type", (int)refХар.Тип);
				Values(refХар, descendantsNamespace);
			}
		}

		private void Values(ХарактеристикаОбъектаЗакупки refХар, string descendantsNamespace = "http://zakupki.gov.ru/oos/common/1")
		{
			using (constructor.AutoTag("values", null, true))
			{
				// Qualitative values are always written before quantitative ones within the values
				// element.
				foreach (var v in refХар.КачественныеЗначения.WithEnumerable())
				{
					KTRUCharacteristicValueUniversalTypeGenerator.KTRUCharacteristicValueUniversalType(constructor, "value", v,
						descendantsNamespace);
				}
				foreach (var v in refХар.КоличественныеЗначения.WithEnumerable())
				{
					KTRUCharacteristicValueUniversalTypeGenerator.KTRUCharacteristicValueUniversalType(constructor, "value", v,
						descendantsNamespace);
				}
			}

		}
	}
}
