/*
 * Merges 223-FZ performance-contract XML documents into an existing Закупка. Each document is
 * parsed, each parse result is turned into wrappers, and all wrappers are read into the purchase
 * in one call. PostImportProcessor223 then runs on the purchase. The parser, wrapper creator and
 * reader are created once per merger and reused by every Merge call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Costs.Domain.Закупки;
using Costs.Server.ЗагрузкаЗакупокИзЕис;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.PerformanceContract;
using Costs.Eis.ContractsAndNotifications.FZ223Merge;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Server.Services.Imports
{
	public class Исполнения223Merger : IИсполнения223Merger
	{
		private ContractProcedure223Reader fz223PerformanceContractReader;
		private FZ223PerformanceContractWrapperCreator fz223PerformanceContractWrapperCreator = new FZ223PerformanceContractWrapperCreator();
		private FZ223PerformanceContractParser fz223PerformanceContractParser = new FZ223PerformanceContractParser();

		public Исполнения223Merger()
		{
			fz223PerformanceContractReader = new ContractProcedure223Reader();
		}

		public void Merge(Закупка закупка, List<XDocument> current)
		{
			// ParseDocument gets null as its second argument. Its Item1 and Item2 feed
			// CreateWrappers, and SelectMany flattens the wrappers of all documents into one list,
			// so ReadContractProcedures sees every document at once.
			var res2 = current
				.Select(x => fz223PerformanceContractParser.ParseDocument(x, null)).ToList()
				.SelectMany(x => fz223PerformanceContractWrapperCreator.CreateWrappers(x.Item1, x.Item2)).ToList();

			fz223PerformanceContractReader.ReadContractProcedures(закупка, res2);
			// Post-processing runs only after all procedures have been read into the purchase.
			new PostImportProcessor223().PostProcess(закупка);
		}
	}
}
