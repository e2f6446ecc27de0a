/*
 * Copies UtochnenieOKPD2 from specifikaciyazakupki rows onto specifikaciyakontrakta rows that
 * belong to the same zakupka and carry the same SID. Both sides are read in full within the
 * caller's transaction. The first set becomes a lookup by (ZakupkaId, SID), and each matching
 * specifikaciyakontrakta row with a different value gets one update statement.
 */
using System.Data;
using Mirivex.Clr;
using Dapper;
using System.Linq;
using MoreLinq;

namespace Updates
{
    internal class Update_УточнениеОкпдВКонтракте : UpdateByCodeBase
    {
        public Update_УточнениеОкпдВКонтракте(ILog logger) : base(logger, @"C:\GitLab-Runner\builds\TUn71x27\0\group\costs\Costs\Updates\Updates\600-799\765.cs")
        {
        }

        public override void Update(IDbConnection conn, IDbTransaction tx)
        {
            // DistinctBy keeps the first row per (ZakupkaId, SID), so ToDictionary cannot fail on
            // duplicate keys. Only non-null values are loaded, so the update never writes null.
            var pitems = conn.Query<PSpecRow>(@"   select zakupka.id as ZakupkaId
	    ,specifikaciyazakupki.SID as SID
        ,specifikaciyazakupki.UtochnenieOKPD2 as UtochnenieOkpd2
   from specifikaciyazakupki
   join zakupka on zakupka.PlanirovanieZakupkiId = specifikaciyazakupki.PlanirovanieZakupkiId
   where specifikaciyazakupki.SID is not null
	    and specifikaciyazakupki.UtochnenieOKPD2 is not null                ", transaction: tx).ToList().DistinctBy(x => new { x.ZakupkaId, x.SID }).ToDictionary(x => new { x.ZakupkaId, x.SID }, x => x);

            var k = conn.Query<KSpecRow>(@"  select zakupka.id as ZakupkaId
	,specifikaciyakontrakta.id as SpecId
	,specifikaciyakontrakta.PurchaseObjectSid as SID
    ,specifikaciyakontrakta.UtochnenieOKPD2 as UtochnenieOkpd2
from specifikaciyakontrakta
join zakupka on zakupka.KontraktId = specifikaciyakontrakta.KontraktId
where specifikaciyakontrakta.PurchaseObjectSid is not null      ", transaction: tx).ToList();

            foreach (var spec in k)
            {
                PSpecRow pspec;
                // Both anonymous keys have the same property names and types (int, long). They are
                // therefore one type and compare by value in the lookup.
                var key = new { spec.ZakupkaId, spec.SID };
                if (pitems.TryGetValue(key, out pspec))
                {
                    // A null UtochnenieOkpd2 on the contract row counts as different and is
                    // overwritten.
                    if (pspec.UtochnenieOkpd2 != spec.UtochnenieOkpd2)
                    {
                        conn.Execute(@"update specifikaciyakontrakta
set `UtochnenieOKPD2` = @UtochnenieOkpd2
where id = @SpecId", new { UtochnenieOkpd2 = pspec.UtochnenieOkpd2, SpecId = spec.SpecId }, tx);
                    }
                }
            }
        }

        class PSpecRow
        {
            public int ZakupkaId { get; set; }

            public long SID { get; set; }

            public string UtochnenieOkpd2 { get; set; }
        }

        class KSpecRow
        {
            public int SpecId { get; set; }

            public int ZakupkaId { get; set; }

            public long SID { get; set; }

            public string UtochnenieOkpd2 { get; set; }
        }
    }
}
