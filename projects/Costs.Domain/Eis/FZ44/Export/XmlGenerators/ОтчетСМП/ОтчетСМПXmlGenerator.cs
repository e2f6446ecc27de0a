/*
 * Builds the customer's report on purchases from small businesses (root
 * fcsCustomerReportSmallScaleBusiness) as an XmlDocument. GenerateОтчет creates the root, then
 * calls the section writers in a fixed order: publishing organization, optional attachment,
 * optional signer, customer, reporting year, purchase volumes and contract list. Every writer
 * appends to the one shared XmlConstructor, so each OpenTag must be matched by a CloseTag before
 * the next section starts. Figures come from the calculator in the parameters. Profile-specific
 * volumes and contract groups come from the profile returned by the manager.
 */
using System;
using System.Linq;
using System.Xml;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Tools.Core;
using JetBrains.Annotations;
using Mirivex.Clr;
using System.IO;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ОтчетСМП
{
	public class ОтчетСМПXmlGenerator
	{
		/// <summary>
		/// Shared output builder. Every private helper below only forwards to it, so the document
		/// grows in the order the calls are made.
		/// </summary>
		private readonly XmlConstructor outputConstructor;
		
		public ОтчетСМПXmlGenerator([NotNull]XmlConstructor outputConstructor)
		{
			// Rejects a null builder at construction, so later writes need no null checks.
			if (outputConstructor == null)
			{
				throw new ArgumentNullException("outputConstructor");
			}
			this.outputConstructor = outputConstructor;
		}

		private XmlConstructor OpenTag(string tag)
		{
			return outputConstructor.OpenTag(tag);
		}

		private void CloseTag()
		{
			outputConstructor.CloseTag();
		}

		private XmlConstructor NodeValue(string tag, object value)
		{
			return outputConstructor.NodeValue(tag, value);
		}

		/// <summary>
		/// Forwards to the builder's NotEmpty property. The section writers chain their value calls
		/// on it for the fields written that way.
		/// </summary>
		private XmlConstructor NotEmpty
		{
			get
			{
				return outputConstructor.NotEmpty;
			}
		}

		private XmlConstructor Decimal(string tag, decimal? сумма)
		{
			return outputConstructor.Decimal(tag, сумма);
		}

		private XmlConstructor Date(string tag, DateTime dateTime)
		{
			return outputConstructor.Date(tag, dateTime);
		}

		private XmlConstructor DateTime(string tag, DateTime dateTime)
		{
			return outputConstructor.DateTime(tag, dateTime);
		}

		private XmlConstructor Bool(string tag, bool value)
		{
			return outputConstructor.Bool(tag, value);
		}

		private XmlConstructor ThousandDecimal(string tag, decimal? сумма)
		{
			return outputConstructor.ThousandDecimal(tag, сумма);
		}


		/// <summary>
		/// The order of calls here is the order of elements in the output, so moving a call
		/// reorders the XML. calculator.Заказчик feeds both publishOrg and customer.
		/// </summary>
		public XmlDocument GenerateОтчет(ПараметрыВыгрузкиОтчетаСМП параметры)
		{
			var calculator = параметры.Calculator;
			var manager = параметры.ПрофильОтчетаСмпManager;

			outputConstructor.CreateRootNode("fcsCustomerReportSmallScaleBusiness");
			PublishOrg(calculator.Заказчик);
			Attachments(параметры.FileName);
			Signer(параметры.ОтветственноеЛицо);
			Customer(calculator.Заказчик);
			ReportingPeriod(calculator.Год);
			QuantityPurchase(calculator, manager);
			ContractsInfo(calculator, manager);

			return outputConstructor.Document;
		}

		private void Attachments(string fileName)
		{
			// File.Exists returns false for a null or empty path as well as for a missing file, so
			// in all these cases the attachments element is simply left out.
			if(File.Exists(fileName))
			{
				OpenTag("attachments");
				OpenTag("attachment");
				NodeValue("fileName", Path.GetFileName(fileName));
				NodeValue("docDescription", Path.GetFileNameWithoutExtension(fileName));
				// The whole file is read into memory and embedded as Base64 text in the content
				// element.
				NodeValue("content", Convert.ToBase64String(File.ReadAllBytes(fileName)));
				CloseTag();
				CloseTag();
			}
		}

		private void ContractsInfo(CustomОтчетСМПCalculator calculator, IПрофильОтчетаСмпManager профильОтчетаСмпManager)
		{
			OpenTag("contractsInfo");

			// Seven fixed groups, each pairing a contract type code with the calculator's list of
			// contracts for that type. The profile's own groups are appended after them.
			ContractInfo[] contractInfos = {
				new ContractInfo()
				{
					ContractType = "ATM",
					Contracts = calculator.КонтрактыНаВыполнениеРаботПоАтомнойЭнергииВыгружаемыеВРеестрКонтрактов()
				},
				new ContractInfo()
				{
					ContractType = "SMP",
					Contracts = calculator.КонтрактыУСМПВыгружаемыеВРеестрКонтрактов()
				},
				new ContractInfo()
				{
					ContractType = "CON",
					Contracts = calculator.КонтрактыСПривлечениемСМПВыгружаемыеВРеестрКонтрактов()
				},
				new ContractInfo()
				{
					ContractType = "CRD",
					Contracts = calculator.КонтрактыНаОказаниеУслугПоПредоставлениюКредитовВыгружаемыеВРеестрКонтрактов()
				},
				new ContractInfo()
				{
					ContractType = "ZK",
					Contracts = calculator.КонтрактыСЗакрытымиСпособамиЗакупкиВыгружаемыеВРеестрКонтрактов()
				},
				new ContractInfo()
				{
					ContractType = "SGL",
					Contracts = calculator.КонтрактыУЕдинственногоПоставщикаВыгружаемыеВРеестрКонтрактов()
				},
				new ContractInfo()
				{
					ContractType = "SGLF",
					Contracts = calculator.КонтрактыУСМПВыгружаемыеВРеестрКонтрактов25()
				}
			};

			var профильEхх = профильОтчетаСмпManager.GetПрофильОтчетаСмп().GetContractInfos(calculator);

			// Fixed groups come first and profile groups after, so their contractInfo elements
			// appear in that order.
			var contractInfos2 = contractInfos.Concat(профильEхх).ToArray();

			foreach (var contractInfo in contractInfos2)
			{
				// One contractInfo element is written per contract in each group, so a contract
				// returned by two groups appears once under each type code.
				foreach (var number in contractInfo.Contracts.WithEnumerable().Select(x => x.РеестровыйНомерКонтракта))
				{
					OpenTag("contractInfo");
					NodeValue("contractRegNum", number);
					NodeValue("contractType", contractInfo.ContractType);
					CloseTag();
				}
			}

			CloseTag();
		}

		private void QuantityPurchase(CustomОтчетСМПCalculator calculator, IПрофильОтчетаСмпManager профильОтчетаСмпManager)
		{
			// Element order here is the output order. Profile-specific volumes are placed between
			// the fixed volumes and annualVolume.
			OpenTag("quantityPurchase");
			NotEmpty.ThousandDecimal("privacy", calculator.СГОЗ());
			NotEmpty.ThousandDecimal("annualVolumeSt30", профильОтчетаСмпManager.GetПрофильОтчетаСмп().ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМП(calculator));
			NotEmpty.ThousandDecimal("defending", calculator.ОбъемЗакупокДляОбороныСтраны());
			NotEmpty.ThousandDecimal("lending", calculator.ОбъемУслугПоПредоставлениюКредитов());
			NotEmpty.ThousandDecimal("singleSupplier", calculator.ОбъемЗакупокУЕдинственногоПоставщика());
			NotEmpty.ThousandDecimal("nuclearEnergy", calculator.ОбъемРаботВОбластиИспользованияАтомнойЭнергии());
			NotEmpty.ThousandDecimal("ZK", calculator.ОбъемЗакупокЗакрытымСпособом());
			// The profile is fetched from the manager again for each figure rather than kept in a
			// local.
			var профильEHH = профильОтчетаСмпManager.GetПрофильОтчетаСмп().GetQuantityPurchaseInfos(calculator);
			foreach (var quantityPurchaseInfo in профильEHH)
			{
				// Profile volumes equal to zero are skipped here, so those fields are not emitted
				// at all.
				if (quantityPurchaseInfo.Volume != decimal.Zero)
				{
					NotEmpty.ThousandDecimal(quantityPurchaseInfo.FieldName, quantityPurchaseInfo.Volume);
				}
			}
			NotEmpty.ThousandDecimal("annualVolume", профильОтчетаСмпManager.GetПрофильОтчетаСмп().СГОЗУчитываемыйПриРасчетеПроцентаСМП(calculator));
			NotEmpty.ThousandDecimal("percent15", профильОтчетаСмпManager.GetПрофильОтчетаСмп().ОбъемЗакупокОбязательныйДляЗакупкиУСМП(calculator));
			NotEmpty.ThousandDecimal("onlySMP", calculator.ОбъемЗакупокУСМП());
			NotEmpty.ThousandDecimal("notSMP", calculator.ОбъемЗакупокСПривлечениемСМП());
			NotEmpty.ThousandDecimal("annualVolumeSMP", ОтчетСмпCalculatorExtension.ОбъемЗакупокУСМП(calculator));
			// rateSMP is written with Decimal, unlike the surrounding volumes, which use
			// ThousandDecimal.
			NotEmpty.Decimal("rateSMP", профильОтчетаСмпManager.GetПрофильОтчетаСмп().ПроцентЗакупокУСМП(calculator));
			NotEmpty.ThousandDecimal("abandonedSum", ОтчетСмпCalculatorExtension.НМЦКНесостоявшихсяЗакупокСМП(calculator));

			CloseTag();
		}
		
		private void ReportingPeriod(int год)
		{
			NodeValue("reportingPeriod", год);
		}

		private void PublishOrg(Заказчик заказчик)
		{
			OpenTag("publishOrg");
			// The regNum and role in publishOrg come from the authority resolved for the customer,
			// not directly from the customer passed in.
			var органАккредитации = заказчик.ResolveУполномоченныйОрган();
			NodeValue("regNum", органАккредитации.Заказчик.РеестровыйНомерВСПЗ);
			NodeValue("responsibleRole", органАккредитации.Роль.GetEISAbbreviation());
			CloseTag();
		}

		private void Customer(Заказчик заказчик)
		{
			// regNum, adress, phone and email are written with plain NodeValue, the other fields
			// through NotEmpty. Phone and email are read through With on the contact information.
			OpenTag("customer");
			NodeValue("regNum", заказчик.РеестровыйНомерВСПЗ);
			NotEmpty.NodeValue("fullName", заказчик.Наименование);
			NotEmpty.NodeValue("INN", заказчик.ИНН);
			NotEmpty.NodeValue("KPP", заказчик.КПП);
			NodeValue("adress", заказчик.Адрес);
			NodeValue("phone", заказчик.КонтактнаяИнформация.With(x => x.Телефон));
			NodeValue("email", заказчик.КонтактнаяИнформация.With(x => x.ЭлектроннаяПочта));
			// OKTMO is a nested element whose code child holds the value. It is closed before the
			// customer element is closed.
			OpenTag("OKTMO");
			NodeValue("code", заказчик.ОКТМО);
			CloseTag();
			CloseTag();
		}

		private void Signer(ОтветственноеЛицо ответственноеЛицо)
		{
			// With no responsible person, the signer element is left out entirely.
			if (ответственноеЛицо == null)
			{
				return;
			}
			OpenTag("signer");
			NotEmpty.NodeValue("firstName", ответственноеЛицо.Имя);
			NotEmpty.NodeValue("middleName", ответственноеЛицо.Отчество);
			NotEmpty.NodeValue("lastName", ответственноеЛицо.Фамилия);
			NotEmpty.NodeValue("position", ответственноеЛицо.Должность);
			CloseTag();
		}
	}
}
