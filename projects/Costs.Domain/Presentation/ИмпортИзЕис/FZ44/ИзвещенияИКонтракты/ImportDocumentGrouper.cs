/*
 * Builds import packs that join a notice chain and a contract chain for each requested pair of
 * registry numbers. Input wrappers are first deduplicated with a custom comparer. They are then
 * split by kind into notice-chain and contract-chain groups, keyed by notice or contract registry
 * number. Each id pair takes at most one group from each dictionary into a fresh pack, and empty
 * packs are dropped. A contract group may go into only one pack, and a second use throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.Scheme.Fz44;
using JetBrains.Annotations;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты {
	public class ImportDocumentGrouper {
		/// <summary>
		/// Packs come out in the order of ids. Documents whose kind belongs to neither chain, or
		/// whose relevant registry number is null or empty, never reach a pack.
		/// </summary>
		public IList<ImportDocumentPack> Сгруппировать(
			IEnumerable<ImportDocumentWrapper> docList,
			IList<PurchaseAndContractRegnumPair> ids) {
			var result = new List<ImportDocumentPack>();

			// Distinct keeps the first wrapper of each set the comparer treats as equal, so
			// repeated copies are counted once before grouping.
			var allDocs = docList
				.Distinct(new PurchaseImportDataComparer())
				.ToList();

			// A notice group is kept only if it contains at least one Извещение document. A group
			// made up only of protocols or cancellations is dropped.
			var ИзвещенияИзПакетов = allDocs
				.Where(ЭтоЦепочкаИзвещения)
				.Where(x => !string.IsNullOrEmpty(x.РеестровыйНомерИзвещения))
				.GroupBy(x => x.РеестровыйНомерИзвещения)
				.Where(x => x.Any(xx => xx.PurchaseDataType == ImportDocumentKind.Извещение))
				.ToDictionary(x => x.Key, y => new ImportDocumentPack(y));

			// Contract groups need no Контракт document, so a group of only execution records
			// still forms a group.
			var КонтрактыИзПакетов = allDocs
				.Where(ЭтоЦепочкаКонтракта)
				.Where(x => !string.IsNullOrEmpty(x.РеестровыйНомерКонтракта))
				.GroupBy(x => x.РеестровыйНомерКонтракта)
				.ToDictionary(x => x.Key, y => new ImportDocumentPack(y));

			// Records contract groups already placed in a pack. Two pairs with the same contract
			// number then throw instead of importing the contract twice.
			ISet<ImportDocumentPack> КонтрактыУжеУчтенные = new HashSet<ImportDocumentPack>();

			foreach (var pair in ids) {
				var packet = new ImportDocumentPack();

				// Notice groups are not tracked, so two pairs with the same notice number both
				// receive the same notice group. If only one side is found, the pack holds just
				// that side.
				if (pair.HasPn() &&
					 ИзвещенияИзПакетов.TryGetValue(pair.pn, out var ИзвещениеИзПакета)) {
					packet.AddPacket(ИзвещениеИзПакета);
				}

				if (pair.HasCn() &&
					 КонтрактыИзПакетов.TryGetValue(pair.cn, out var КонтрактИзПакета)) {
					if (КонтрактыУжеУчтенные.Contains(КонтрактИзПакета)) {
						throw new InvalidOperationException($"Повторный импорт контракта {КонтрактИзПакета}");
					}

					КонтрактыУжеУчтенные.Add(КонтрактИзПакета);

					packet.AddPacket(КонтрактИзПакета);
				}

				// A pair that matches no group yields an empty pack, which is skipped, so the
				// result can be shorter than ids.
				if (!packet.IsEmpty()) {
					result.Add(packet);
				}
			}

			return result;
		}

		/// <summary>
		/// First throws when the pack has no Контракт document. A null result comes from the as
		/// cast when the source does not implement IContractData.
		/// </summary>
		[CanBeNull]
		private IContractData GetКонтрактИзПакета(ImportDocumentPack packet) =>
			packet.Docs
				.First(x => x.PurchaseDataType == ImportDocumentKind.Контракт)
				.Source
				as IContractData;

		/// <summary>
		/// Orders by SignDate ascending: returns 1 when the first contract was signed later, and 0
		/// for equal dates.
		/// </summary>
		private int CompareContractConclusionDate([NotNull] IContractData contract_1, [NotNull] IContractData contract_2) {
			if (contract_1.SignDate > contract_2.SignDate) return 1;
			if (contract_1.SignDate < contract_2.SignDate) return -1;
			return 0;
		}

		/// <summary>
		/// Builds a new pack from only the contract-chain documents of the given pack; the notice
		/// variant below does the same for notice-chain documents.
		/// </summary>
		private ImportDocumentPack ИзвлечьИнформациюОКонтракте(ImportDocumentPack packet) =>
			new ImportDocumentPack(packet.Docs.Where(ЭтоЦепочкаКонтракта));

		private ImportDocumentPack ИзвлечьИнформациюОбИзвещении(ImportDocumentPack packet) =>
			new ImportDocumentPack(packet.Docs.Where(ЭтоЦепочкаИзвещения));

		/// <summary>
		/// Returns true when an execution document for the given contract number has a
		/// zfcs_contractProcedure2015Type source with a non-null termination. OfType drops other
		/// source types.
		/// </summary>
		private bool IsContractTerminated(ImportDocumentPack packet, string реестровыйНомерКонтракта) => packet
			.Docs
			.Where(x => x.РеестровыйНомерКонтракта == реестровыйНомерКонтракта)
			.Where(x => x.PurchaseDataType == ImportDocumentKind.ИсполнениеКонтракта)
			.Select(x => x.Source)
			.OfType<zfcs_contractProcedure2015Type>()
			.FirstOrDefault(x => x?.termination != null) != null;

		private static bool ЭтоЦепочкаКонтракта(ImportDocumentWrapper x) =>
			x.PurchaseDataType == ImportDocumentKind.Контракт
			|| x.PurchaseDataType == ImportDocumentKind.ИсполнениеКонтракта
			|| x.PurchaseDataType == ImportDocumentKind.КонтрактПрочее;

		private static bool ЭтоЦепочкаИзвещения(ImportDocumentWrapper x) =>
			x.PurchaseDataType == ImportDocumentKind.Извещение
			|| x.PurchaseDataType == ImportDocumentKind.ИзвещениеПрочее
			|| x.PurchaseDataType == ImportDocumentKind.ОтменаИзвещения
			|| x.PurchaseDataType == ImportDocumentKind.Протокол;

		/// <summary>
		/// Two wrappers can be equal only if their kind and source type match. After that, the
		/// first applicable rule decides: non-zero packet ids on both sides compare by id, and
		/// equal non-empty hashes count as equal. Otherwise only cancellation and placement-result
		/// sources are compared field by field, and any other pair is unequal.
		/// </summary>
		private class PurchaseImportDataComparer : IEqualityComparer<ImportDocumentWrapper> {
			public bool Equals(ImportDocumentWrapper x, ImportDocumentWrapper y) {
				if (ReferenceEquals(x, y)) return true;
				if (x.PurchaseDataType != y.PurchaseDataType) return false;
				if (x.Source.GetType() != y.Source.GetType()) return false;

				// Ids decide only when both are set and non-zero. If either is missing or zero,
				// comparison falls through to the hash and field checks.
				if (x.PacketId != null && y.PacketId != null
					 && x.PacketId != 0 && y.PacketId != 0) {
					return x.PacketId == y.PacketId;
				}

				if (!string.IsNullOrEmpty(x.SourceHash) && x.SourceHash == y.SourceHash) {
					return true;
				}

				// The source types were already found equal above, so the cast of y yields a
				// non-null value here.
				if (x.Source is zfcs_contractCancel2015Type cancelDoc) {
					return LocalEquals(cancelDoc, y.Source as zfcs_contractCancel2015Type);
				}

				if (x.Source is zfcs_placementResultType placementDoc) {
					return LocalEquals(placementDoc, y.Source as zfcs_placementResultType);
				}

				return false;
			}

			public int GetHashCode(ImportDocumentWrapper obj) {
				// A non-zero packet id hashes by id, so id 5 gives 1985. Otherwise cancellation
				// and placement sources hash their compared fields, and other sources use their
				// own hash.
				if (obj.PacketId != null && obj.PacketId != 0) return (int)obj.PacketId.Value * 397;

				switch (obj.Source) {
					case zfcs_contractCancel2015Type doc:
						return LocalGetHashCode(doc);
					case zfcs_placementResultType doc:
						return LocalGetHashCode(doc);
					default:
						return obj.Source.GetHashCode();
				}
			}

			/// <summary>
			/// Combines the fields LocalEquals compares, except currentContractStageSpecified, by
			/// multiplying by 397 and XOR-ing, with 0 for null strings.
			/// </summary>
			private int LocalGetHashCode(zfcs_contractCancel2015Type doc) =>
				(((((doc.regNum?.GetHashCode() ?? 0) * 397)
					^ doc.cancelDate.GetHashCode()) * 397
					 ^ (doc.documentBase?.GetHashCode() ?? 0)) * 397
					^ (int)doc.currentContractStage) * 397
				^ (int)doc.schemeVersion;

			/// <summary>
			/// Hashes a subset of the fields LocalEquals checks, leaving out applications and
			/// resultSpecified. Objects that compare equal still get equal hashes.
			/// </summary>
			private int LocalGetHashCode(zfcs_placementResultType doc) =>
				((((((((((doc.purchaseNumber?.GetHashCode() ?? 0) * 397)
					^ (doc.protocolNumber?.GetHashCode() ?? 0)) * 397
					^ (doc.lotNumber?.GetHashCode() ?? 0)) * 397
					^ (doc.foundationProtocolNumber?.GetHashCode() ?? 0)) * 397
					^ doc.versionNumber) * 397
					^ doc.createDate.GetHashCode()) * 397
					^ doc.procedurelFailed.GetHashCode()) * 397
					^ (doc.abandonedReason?.GetHashCode() ?? 0)) * 397
					^ (int)doc.result) * 397
				^ (int)doc.schemeVersion;

			private bool LocalEquals(zfcs_contractCancel2015Type x, zfcs_contractCancel2015Type other) {
				if (string.Equals(x.regNum, other.regNum)
					 && x.cancelDate.Equals(other.cancelDate)
					 && string.Equals(x.documentBase, other.documentBase)
					 && x.currentContractStage == other.currentContractStage
					 && x.currentContractStageSpecified.Equals(other.currentContractStageSpecified)
					 && x.schemeVersion == other.schemeVersion) {
					return true;
				}

				return false;
			}

			private bool LocalEquals(zfcs_placementResultType x, zfcs_placementResultType other) {
				if (string.Equals(x.purchaseNumber, other.purchaseNumber)
					 && string.Equals(x.protocolNumber, other.protocolNumber)
					 && string.Equals(x.lotNumber, other.lotNumber)
					 && string.Equals(x.foundationProtocolNumber, other.foundationProtocolNumber)
					 && x.versionNumber == other.versionNumber
					 && x.createDate.Equals(other.createDate)
					 && x.procedurelFailed.Equals(other.procedurelFailed)
					 && Equals(x.abandonedReason, other.abandonedReason)
					 && Equals(x.applications, other.applications)
					 && x.result == other.result
					 && x.resultSpecified.Equals(other.resultSpecified)
					 && x.schemeVersion == other.schemeVersion) {
					return true;
				}

				return false;
			}
		}
	}
}
