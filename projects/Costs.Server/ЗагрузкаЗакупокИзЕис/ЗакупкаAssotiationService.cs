/*
 * Pairs purchase projections from the database with projections from the EIS import. Matching runs
 * in stages on shrinking remainder lists. It first matches by contract registry numbers that are
 * unique on both sides, then by notice registry numbers in the same way, and finally by weighted
 * fuzzy comparison against the leftovers plus the unrecognized database purchases. An EIS entry
 * left without an acceptable partner still gets a correspondence whose database side is unset.
 */
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.СопоставлениеЗакупок;
using Costs.Domain.Utilities.WeightedComparer;
using Costs.Models;
using MoreLinq;
using NLog;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис {
    public class ЗакупкаAssotiationService {

        /// <summary>
        /// Shared across calls; scores how alike a database projection and an EIS projection are in
        /// the fuzzy stage.
        /// </summary>
        ЗакупкаProjectionWeightedComparer comparer = new ЗакупкаProjectionWeightedComparer();

        /// <summary>
        /// Минимальный порог конформности двух контрактов, устанавливающий,
        /// что мы видим объект, похожий на требуемый.
        /// </summary>
        public float MinComformity { get; set; } = 0.25f;

        /// <summary>
        /// Neither input is modified. The copies restDb and restEis shrink as stages claim entries,
        /// so the exact stages pair each entry at most once.
        /// </summary>
        internal IList<ЗакупкаCorrespondence> FindCorrespondences(DbSearchResult db, List<ЗакупкаEisProjection> eis) {
            // Blank numbers are dropped, and a number found in several rows is excluded because it
            // cannot point to a single partner.
            ISet<string> findUniqueStrings(IEnumerable<string> ss) {
                return ss.Where(x => !string.IsNullOrWhiteSpace(x)).GroupBy(x => x).Where(x => !x.Several()).Select(x => x.Single()).ToSet();
            }

            var result = new List<ЗакупкаCorrespondence>();
            var restDb = db.RecognizedЗакупки.ToList();
            var restEis = eis.ToList();
            //найдем соответствия по номерам контрактов и найдем различные номера извещений при условии, что и в извещении и в контракте они уникальные
            var restDbProtocolNs = findUniqueStrings(db.RecognizedЗакупки.Select(x => x.Извещение?.РеестровыйНомерЗакупки));
            var restDbContractNs = findUniqueStrings(db.RecognizedЗакупки.Select(x => x.Контракт?.РеестровыйНомерКонтракта));
            var restEisProtocolNs = findUniqueStrings(eis.Select(x => x.Извещение?.РеестровыйНомерЗакупки));
            var restEisContractNs = findUniqueStrings(eis.Select(x => x.Контракт?.РеестровыйНомерКонтракта));

            //есть и в базе и в файле
            var certainPns = restDbProtocolNs.Intersect( restEisProtocolNs );
            // Only numbers that are unique within both the database and the EIS data take part, so
            // each number links exactly one pair.
            var certainCns = restDbContractNs.Intersect( restEisContractNs );

            // Dereferencing without ?. is sound here because certainCns holds only non-blank
            // numbers, which implies a non-null contract.
            var incertainCM = from x in restDb.Where(x => certainCns.Contains( x.Контракт?.РеестровыйНомерКонтракта )).ToList()
                               select new { New = x, Old = (from xx in restEis where xx.Контракт?.РеестровыйНомерКонтракта == x.Контракт.РеестровыйНомерКонтракта select xx).SingleOrDefault() };

            // In this stage restEis still equals eis, so Old is always found. The null check
            // matters in the notice stage.
            result.AddRange( from x in incertainCM.ToList()
                             where x.Old != null
                             select new ЗакупкаCorrespondence() { ЗакупкаИзБазыProjection = x.New, ЗакупкаИзЕисProjection = x.Old } );

            restDb = restDb.Except( result.Select( y => y.ЗакупкаИзБазыProjection ) ).ToList();
            restEis = restEis.Except(result.Select(y => y.ЗакупкаИзЕисProjection)).ToList();

            var incertainPM = from x in restDb.Where(x => certainPns.Contains(x.Извещение?.РеестровыйНомерЗакупки)).ToList()
                              select new { New = x, Old = (from xx in restEis where xx.Извещение?.РеестровыйНомерЗакупки == x.Извещение.РеестровыйНомерЗакупки select xx).SingleOrDefault() };


            // Here Old can be null, because the EIS entry with that notice number may already have
            // been claimed by the contract stage.
            result.AddRange( from x in incertainPM.ToList()
                             where x.Old != null
                             select new ЗакупкаCorrespondence() { ЗакупкаИзБазыProjection = x.New, ЗакупкаИзЕисProjection = x.Old } );

            restDb = restDb.Except( result.Select( y => y.ЗакупкаИзБазыProjection ) ).ToList();
            restEis = restEis.Except(result.Select(y => y.ЗакупкаИзЕисProjection)).ToList();

            // Every EIS entry was matched exactly. Leftover database purchases produce no
            // correspondences.
            if(!restEis.Any()) {
                return result;                
            }
            // остались те, кто не связан понятными связками... значит теория номеров и извещений - неверна.
            if (!restDb.Any() && !db.UnrecognizedЗакупки.Any()) {
                result.AddRange( from x in restEis
                                 select new ЗакупкаCorrespondence() { ЗакупкаИзЕисProjection = x } );
                return result;

            }

            // Unrecognized database purchases take part only in this fuzzy stage, alongside the
            // leftover recognized ones.
            var fzr = new ЗакупкаProjectionPairSearcher(restDb.Concat(db.UnrecognizedЗакупки).ToList(), comparer).FindPairs(restEis, false);
            // With the default 0.25, a pair scoring 0.3 is kept, while one scoring 0.2 goes to r3.
            var r2 = (fzr.Where( x => x.Conformity >= MinComformity )).ToList();
            IEnumerable<FuzzyCompareResult<ЗакупкаEisProjection>> r3 = fzr.Except(r2);

            result.AddRange( from x in r2
                             select new ЗакупкаCorrespondence() { ЗакупкаИзБазыProjection = x.HostObject, ЗакупкаИзЕисProjection = x.InObject } );
            // Weak pairs keep only their EIS side, and their database candidate is left unmatched.
            result.AddRange( from x in r3
                             select new ЗакупкаCorrespondence() { ЗакупкаИзЕисProjection = x.InObject } );
            // EIS entries that the searcher left without any pair are also recorded unpaired.
            result.AddRange( from x in fzr.RemainingInList
                             select new ЗакупкаCorrespondence() { ЗакупкаИзЕисProjection = x } );

            return result;
        }
    }

}
