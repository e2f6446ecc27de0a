/*
 * Parses an EIS 223 contract XML document by first trying it as a performance contract and, if
 * that throws, as a contract cancellation.
 */
using Costs.Eis.Scheme.SchemeInterfaces223;
using Costs.Presentation.ИмпортИзЕис.FZ223.ContractCancellation;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using System;
using System.Xml.Linq;

namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.PerformanceContract
{
	public class FZ223PerformanceContractParser : IImportDocumentParser<PerformanceContractDeserializationResult, AdditionalEisXmlInfo>
	{
		private FZ223PerformanceContractDeserializer performanceContractDeserializer = new FZ223PerformanceContractDeserializer();
		private FZ223ContractCancellationDeserializer contractCancellationDeserializer = new FZ223ContractCancellationDeserializer();

		public (PerformanceContractDeserializationResult, AdditionalEisXmlInfo) ParseDocument(XDocument oosDoc, string xdocHash)
		{
			try
			{
				// Only a successful performance contract parse carries the file hash.
				return ( performanceContractDeserializer.Deserialize(oosDoc), new AdditionalEisXmlInfo{XmlFileHash = xdocHash});
			}
			catch (Exception)
			{
				// Any exception from the first deserializer triggers this fallback. Its own
				// exceptions are not caught, and the extra info comes back without a hash.
				return (contractCancellationDeserializer.Deserialize(oosDoc), new AdditionalEisXmlInfo());
			}
		}
	}
}
