/*
 * Wraps one downloaded procurement XML document together with its purchase number `pn`, contract
 * number `cn`, document type and version. It can give a content hash of the XML text and a
 * readable Russian description chosen by document type.
 */
using Mirivex.Helpers;
using System.Xml.Linq;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class PurchaseXDoc
	{
		public XDocument xdoc;
		public string pn;
		public string cn;
		public EisIntegrationDocType docType;
		public int Version;

		/// <summary>
		/// Returns null when no document is loaded. Otherwise it hashes the UTF-8 text of
		/// `XDocument.ToString()`, so two documents with the same serialized text give the same
		/// hash.
		/// </summary>
		public string GetXdocHash()
		{
			if (xdoc is null)
				return null;

			return HashUtils.GetMurmurHashUtf8(xdoc.ToString());

		}
		public override string ToString()
		{
			return GetDescription();
		}

		internal string GetDescription()
		{
			// Contract-side types describe themselves by `cn`, and notification, document and
			// protocol types by `pn`. Any other type falls back to both numbers plus the enum
			// name, for example `"123 456 SomeType"`.
			switch (docType)
			{
				case EisIntegrationDocType.Contract:
					return "контракт " + cn;
				case EisIntegrationDocType.ContractCancel:
					return "отмена контракта " + cn;
				case EisIntegrationDocType.Notification:
					return "извещение о закупке " + pn;
				case EisIntegrationDocType.NotificationDoc:
					return "документ к закупке " + pn;
				case EisIntegrationDocType.Protocol:
					return "протокол к закупке " + pn;
				case EisIntegrationDocType.ContractProcedure:
					return "исполнение контракта " + cn;
				case EisIntegrationDocType.ContractProcedureCancel:
					return "отмена документа исполнения контракта " + cn;
				default:
					return $"{pn} {cn} {docType}";
			}
		}
	}

}
