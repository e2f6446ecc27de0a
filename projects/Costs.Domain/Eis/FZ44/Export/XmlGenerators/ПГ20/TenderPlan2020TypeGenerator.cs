/*
 * Assembles the 2020 tender plan document. It creates the root and writes the header values, then
 * lets the common info, positions, special purchases, totals and attachment generators append
 * their sections in turn. Every sub-generator except the attachment one is built over the same
 * XmlConstructor, so the call order in Export is the element order in the output.
 */
using System.Collections.Generic;
using System.Xml;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Eis.FZ44.Export;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
	/// <summary>
	/// Генератор тега 5 _Тип.План-график на 2020 год и ..._
	/// </summary>
	public class TenderPlan2020TypeGenerator : XmlGeneratorBase
	{
		private TenderPlan2020CommonInfoTypeGenerator commonGenerator;
		private TenderPlan2020PositionTypeGenerator positionsGenerator;
		private TenderPlan2020SpecialPurchaseTypeGenerator specialPurchaseGenerator;
		private TenderPlan2020TotalsGenerator totalsGenerator;
		private AttachmentGenerator attachmentsGenerator;
		private string nsTPTypes = "http://zakupki.gov.ru/oos/TPtypes/1";

		public TenderPlan2020TypeGenerator([NotNull] XmlConstructor outputConstructor, IFileService fileService)
			: base(outputConstructor, new КодСпособаЗакупкиВЕисResolver())
		{
			commonGenerator = new TenderPlan2020CommonInfoTypeGenerator(outputConstructor);
			positionsGenerator = new TenderPlan2020PositionTypeGenerator(outputConstructor);
			specialPurchaseGenerator = new TenderPlan2020SpecialPurchaseTypeGenerator(outputConstructor);
			totalsGenerator = new TenderPlan2020TotalsGenerator(outputConstructor);
			// The attachment generator does not hold the builder. It receives the builder on each
			// call, together with the common namespace.
			attachmentsGenerator = new AttachmentGenerator(fileService) {RootTag = "attachmentInfo"};
		}

		public XmlDocument Export(ПараметрыВыгрузкиПланаГрафика2020 параметры)
		{
			// The root name depends on whether a change is exported, which the parameters derive
			// from Изменения being set.
			constructor.CreateRootNode(параметры.ВыгружатьИзменения ? "tenderPlan2020Change" : "tenderPlan2020");

			if (параметры.IDВерсииНеПрошедшейКонтроль != null)
			{
				NodeValue("id", параметры.IDВерсииНеПрошедшейКонтроль.Value, nsTPTypes);
			}

			if (!string.IsNullOrEmpty(параметры.ПланГрафик.РеестровыйНомер))
			{
				NodeValue("planNumber", параметры.ПланГрафик.РеестровыйНомер, nsTPTypes);
			}

			// A full plan has no Изменения, so versionNumber is written as 0.
			NodeValue("versionNumber", параметры.Изменения?.Версия ?? 0, nsTPTypes);

			commonGenerator.Export(параметры);
			positionsGenerator.Export(параметры);
			specialPurchaseGenerator.Export(параметры);

			// Totals are written only for customers for which ОтправлятьИтоговыеПоказатели returns
			// true.
			if (параметры.ПланГрафик.Заказчик.ОтправлятьИтоговыеПоказатели())
			{
				totalsGenerator.Export(параметры);
			}

			Attachments(параметры.ПрикрепленныеФайлы);

			return constructor.Document;
		}

		public void Attachments(ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок> прикрепленныеДокументы)
		{
			// A null or empty attachment list produces no attachments element at all.
			if (прикрепленныеДокументы == null || прикрепленныеДокументы.Count == 0)
			{
				return;
			}

			OpenTag("attachments", nsTPTypes);

			attachmentsGenerator.Attachments(прикрепленныеДокументы, constructor, "http://zakupki.gov.ru/oos/common/1");

			CloseTag();
		}
	}
}
