/*
 * Carries registry numbers and 223-FZ XML documents exchanged with the server. ZakupkiEisIds keeps
 * separate 44-FZ and 223-FZ lists of purchase/contract number pairs and can trim duplicates from
 * the 44-FZ list in place. The request and parts classes pair number lists with a PurchasePart
 * choice. Each PurchaseXDoc223 subclass attaches an XDocument to the numbers that identify it, and
 * Fz223XmlDocuments groups them into three lists that start empty.
 */
using Costs.Domain;
using Costs.Eis.ContractsAndNotifications;
using Mirivex.Clr;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using Mirivex.Clr.Standard;
using System.Collections.Immutable;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class ZakupkiEisIds
	{
		/// <summary>
		/// The total is computed from both lists on every read, so it reflects any change made by
		/// RemoveDuplicates.
		/// </summary>
		public int Count => Count223 + Count44;
		public int Count44 => PurchaseAndContract44Regnums.WithEnumerable().Count();
		public int Count223 => PurchaseAndContract223Regnums.WithEnumerable().Count();
		public IList<PurchaseAndContractRegnumPair> PurchaseAndContract44Regnums = new List<PurchaseAndContractRegnumPair>();
		public IList<PurchaseAndContractRegnumPair> PurchaseAndContract223Regnums = new List<PurchaseAndContractRegnumPair>();

		/// <summary>
		/// Changes only the 44-FZ list and returns this, so calls can be chained. With (A,P),
		/// (A,null), (A,P), the second (A,P) goes as a repeat and (A,null) goes because A also has
		/// a purchase number, which leaves only (A,P).
		/// </summary>
		public ZakupkiEisIds RemoveDuplicates()
		{
			if (PurchaseAndContract44Regnums == null)
				return this;
			// Grouping treats a null number and an empty one as the same key; every group keeps
			// its first entry, and only the later entries are marked.
			var repeatPN = PurchaseAndContract44Regnums
				.GroupBy(x => new { cn = x.cn ?? "", pn = x.pn ?? "" })
				.SelectMany(g => g.Skip(1))
				.ToList();

			var cnsWithNonEmptyPn =
				PurchaseAndContract44Regnums.Where(x => !string.IsNullOrEmpty(x.pn)).Select(x => x.cn).ToSet();
			// This query is lazy, but AddRange runs it before any Remove, so it sees the list as
			// it was before trimming.
			var shouldBeDeleted = PurchaseAndContract44Regnums.Where(x => string.IsNullOrEmpty(x.pn) && cnsWithNonEmptyPn.Contains(x.cn));

			repeatPN.AddRange(shouldBeDeleted);

			// Distinct stops an entry that is both a repeat and a blank-number pair from being
			// removed twice.
			foreach(var d in repeatPN.Distinct().ToList())
				PurchaseAndContract44Regnums.Remove(d);

			return this;
		}
	}
	public class PurchaseAndContract223RegnumRequest
	{
		public IList<PurchaseAndContractRegnumPair> PurchaseAndContract223Regnums;
		public PurchasePart Parts;
	}

	public class ZakupkiIdsAndParts
	{
		public ZakupkiEisIds Numbers { get; set; }
		/// <summary>
		/// If no part is chosen, all parts are requested.
		/// </summary>
		public PurchasePart Part { get; set; } = PurchasePart.Все;
	}

	public abstract class PurchaseXDoc223
	{
		public XDocument xdoc { get; set; }

		/// <summary>
		/// The constructor is protected, so only the three document subclasses can be created.
		/// </summary>
		protected PurchaseXDoc223()
		{

		}
	}

	public sealed class Fz223ContractXmlDocument: PurchaseXDoc223
	{
		public string ContractRegnum { get; set; }
	}

	public sealed class Fz223ContractProcedureXmlDocument : PurchaseXDoc223
	{
		public string ContractProcedureRegnum { get; set; }
		public string ContractRegnum { get; set; }
	}

	public class Fz223Notification : PurchaseXDoc223
	{
		public string PurchaseNumber { get; set; }
		public Notification223Type DocType { get; set; }
		public Notice223Intermediate Entity { get; set; }
	}

	public class Fz223XmlDocuments
	{
		public List<Fz223Notification> Notifications { get; set; }
		public List<Fz223ContractXmlDocument> Contracts { get; set; }
		public List<Fz223ContractProcedureXmlDocument> ContractProcedures { get; set; }

		/// <summary>
		/// Starting all three lists empty lets callers add documents without checking for null
		/// first.
		/// </summary>
		public Fz223XmlDocuments()
		{
			Notifications = new List<Fz223Notification>();
			Contracts = new List<Fz223ContractXmlDocument>();
			ContractProcedures = new List<Fz223ContractProcedureXmlDocument>();
		}
	}
}
