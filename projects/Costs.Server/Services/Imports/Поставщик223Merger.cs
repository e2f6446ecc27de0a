/*
 * Merges supplier data from one 223-FZ contract XML into an existing Закупка. The document is
 * parsed and wrapped, then read into a fresh Закупка built with the same СпособЗакупки. Only the
 * suppliers of that fresh contract are merged into the existing contract, after which the
 * specification sums are recalculated. The reader gets purchase methods through a delegate, so
 * GetAll runs each time the reader invokes it.
 */
using System.Xml.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Eis.ContractsAndNotifications.FZ223Merge;
using Costs.Presentation.ИмпортИзЕис.FZ223.Contract;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Server.ЗагрузкаЗакупокИзЕис;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Services.Imports
{
	public class Поставщик223Merger : IПоставщик223Merger
	{
		private Contract223Reader fz223ContractReader;

		private PurchaseDataMerger purchaseDataMerger;

		public Поставщик223Merger(IСпособЗакупкиService способЗакупкиService, IUnitOfWorkFactory uowFactory, ILog log, OkeiService okeiService)
		{
			fz223ContractReader = new Contract223Reader(() => способЗакупкиService.GetAll(), okeiService);
			purchaseDataMerger = new PurchaseDataMerger(log);
		}

		private FZ223ContractWrapperCreator fz223ContractWrapperCreator = new FZ223ContractWrapperCreator();

		private FZ223ContractParser fz223ContractParser = new FZ223ContractParser();

		public void Merge(Закупка закупка, XDocument контракт)
		{
			var contractData = fz223ContractParser.ParseDocument(контракт, null);

			var res = fz223ContractWrapperCreator.CreateWrappers(contractData.Item1, contractData.Item2);

			// A separate purchase keeps the read data from overwriting the existing one, so
			// suppliers are the only thing transferred.
			var загруженнаяЗакупка = new Закупка(закупка.СпособЗакупки);

			fz223ContractReader.ReadContract(загруженнаяЗакупка, res);

			purchaseDataMerger.MergeПоставщикиВКонтракте(закупка.Контракт, загруженнаяЗакупка.Контракт);
			// Runs on the existing purchase after the supplier merge, so the sums are computed
			// from the updated contract.
			закупка.CalculateСуммыСпецификации();
		}
	}
}
