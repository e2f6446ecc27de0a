/*
 * Fills in missing NomerIspolneniyaVRamkahEtapa values for execution-info packages of contracts
 * whose purchase matches fixed law and placement codes. Within each contract, packages are ordered
 * by the latest date among their delivery, payment, penalty-accrual and termination documents. A
 * package with no number gets its position in that order, counting from 1. The numbering and the
 * dbversion bump to 597 commit in one transaction.
 */
using Dapper;
using Mirivex.NHibernate;
using System;
using System.Data;
using System.Linq;

namespace Updates
{
    internal class Update_597 : IUpdateItem
    {
        public int Version => 597;

        public Mirivex.Clr.ILog Logger { get; set; }

        public void Update(NHibernate.ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            {
                var con = session.Connection;
                using (var tx = con.BeginTransaction())
                {
                    Update(con, tx);
                    Update_DBVersion(con, tx);
                    tx.Commit();
                }
            }
        }

        private void Update_DBVersion(IDbConnection con, IDbTransaction tx)
        {
            con.Execute("update dbversion set version = @version", new { version = Version }, tx);
        }

        /// <summary>
        /// One result row per package. The left joins leave the max columns null when a package has
        /// no such document. Joining several one-to-many tables multiplies rows, but max() is
        /// unaffected by the repeats.
        /// </summary>
        private void Update(IDbConnection conn, IDbTransaction tx)
        {
            var sql = @"
select ii.id, ii.KontraktId, ii.Etap, ii.NomerIspolneniyaVRamkahEtapa, max(d_p.Data) max_postavka, max(d_o.Data) max_oplata, d_r.DataDokumenta max_rastorgenie, max(d_nn.DocumentDate) max_neustoika
from kontrakt k
join informaciyaobispolnenii ii on ii.KontraktId = k.id
left join dokumentopostavke d_p on d_p.InformaciyaObIspolneniiId = ii.id
left join dokumentoboplate d_o on d_o.InformaciyaObIspolneniiId = ii.id
left join neustoyka d_n on d_n.InformaciyaObIspolneniiId = ii.id
left join nachislenieneustoyki d_nn on d_nn.id = d_n.NachislenieNeustoykiId
left join rastorgenie d_r on d_r.id = ii.RastorgenieId

where k.id in
(
	select k.Id from kontrakt k
	join zakupka z on z.KontraktId = k.id
	join sposobzakupki s on s.id = z.SposobZakupkiId

	where 
	(
		s.zakon = 3
		and s.TipRazmescheniya = 7
		and z.OsnovanieZaklyucheniyaKontraktaEP in (4, 5, 23, 49, 51, 52, 59)
	)
	or 
	(
		s.zakon = 2
		and s.TipRazmescheniya = 22
	)
) 

group by ii.id, ii.KontraktId, ii.Etap, ii.NomerIspolneniyaVRamkahEtapa, d_r.DataDokumenta
";

            var file = conn.Query<ИнформацияОбИсполнении>(sql, null, tx).ToList();

            // Numbering restarts for each contract and runs across all of that contract's
            // packages.
            var fgl = from x in file
                      group x by x.KontraktId;

            foreach (var group in fgl)
            {
                // GetValueOrDefault turns a missing date into DateTime.MinValue. A package with no
                // documents at all therefore sorts first and gets number 1.
                var empty = group.Select(x => new
                {
                    x.Id,
                    MaxDate = new[]
                    {
                        x.Max_postavka.GetValueOrDefault(),
                        x.Max_oplata.GetValueOrDefault(),
                        x.Max_neustoika.GetValueOrDefault(),
                        x.Max_rastorgenie.GetValueOrDefault()
                    }.Max(),
                    x.NomerIspolneniyaVRamkahEtapa
                }).ToList();

                for (int i = 0; i < empty.Count; i++)
                {
                    // OrderBy is stable, so packages with equal dates keep the query's row order.
                    var order = empty.OrderBy(x => x.MaxDate).ElementAt(i);

                    // Packages that already have a number are not changed but still take up a
                    // position. For example, with three packages where the middle one already has
                    // a number, the others get 1 and 3.
                    if (!order.NomerIspolneniyaVRamkahEtapa.HasValue)
                    {
                        conn.Execute("update informaciyaobispolnenii set NomerIspolneniyaVRamkahEtapa = @number where id = @id", new { id = order.Id, number = i + 1 }, tx);
                    }
                }
            }
        }

        /// <summary>
        /// Result row of the query above. The Max_* names match the SQL aliases so Dapper can map
        /// them.
        /// </summary>
        private class ИнформацияОбИсполнении
        {
            public int Id { get; set; }
            public int KontraktId { get; set; }
            public DateTime? Etap { get; set; }
            public int? NomerIspolneniyaVRamkahEtapa { get; set; }
            public DateTime? Max_postavka { get; set; }
            public DateTime? Max_oplata { get; set; }
            public DateTime? Max_neustoika { get; set; }
            public DateTime? Max_rastorgenie { get; set; }
        }
    }
}
