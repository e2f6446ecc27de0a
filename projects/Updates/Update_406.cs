/*
 * Gives each contract spec its own lekarstvenniypreparat4kontrakt row wherever several specs share
 * one, then sets dbversion to 406 in the same transaction. Updater406 first loads, once, a lookup
 * from each shared drug id to the spec ids that point at it. For every spec after the first in a
 * group, DuplicateЛекарство copies the drug row and UpdateСпецификация repoints the spec at the
 * copy. The first spec of each group keeps the original row.
 */
using System;
using System.Linq;
using NHibernate;
using Mirivex.Clr;

namespace Updates
{
    public class Update_406 : Mirivex.NHibernate.IUpdateItem
    {
        public int Version => 406;

        public ILog Logger { get; set; }
        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                new Updater406(session).Do();
                Update_DBVersion(session);
                transaction.Commit();
            }
        }

        private void Update_DBVersion(ISession session)
        {
            var query = CreateQuery(session, "update dbversion set version = :version;");
            query.SetParameter("version", Version);
            query.ExecuteUpdate();
        }

        private static ISQLQuery CreateQuery(ISession session, string sql) => (ISQLQuery)session.CreateSQLQuery(sql).SetTimeout(600);

        private class Пара
        {
            public int Id { get; set; }
            public string Hash { get; set; }
            public long Size { get; set; }
        }


        
        private class Updater406
        {
            private readonly ISession session;

            public Updater406(ISession session)
            {
                this.session = session;
            }

            /// <summary>
            /// Example: if specs 10, 11 and 12 share drug 7, spec 10 keeps 7, while 11 and 12 each
            /// get a fresh copy. The lookup is built in full before the first insert, so new rows
            /// never feed back into the loop.
            /// </summary>
            public void Do()
            {
                // The select has no ORDER BY, so which spec comes first in a group, and keeps the
                // original row, follows the order in which the database returns rows.
                foreach (var transactions in GetЛекарствоВСпецификацииLookup())
                foreach (var idСпец in transactions.Skip(1))
                {
                    var id = DuplicateЛекарство(transactions.Key);
                    UpdateСпецификация(idСпец, id);
                }
            }

            private int DuplicateЛекарство(int лекарствоId)
            {
                // Copies every listed column of the source row except Id and resets Version to 1;
                // the trailing SELECT LAST_INSERT_ID() in the same batch yields the new row's id.
                var insert = @"
insert into lekarstvenniypreparat4kontrakt
    (Version, KodMNN, NaimenovanieMNN, VneshniyKodMNN, YavlyaetsyaGNVLP, VneshniyKodTN, KodTN, TorgovoeNaimenovanie, LekarstvennayaForma, 
    ZnachenieDozirovki, NomerRegUdostovereniya, VladelecRegUdostovereniya, DataObnovleniyaRegUdostovereniya, Proizvoditel, NazvanieUpakovki, KolvoUpakovkiPervichnoe,
     KolvoUpakovkiVtorichnoe, okeiKodOKEI, okeiNaimenovanie, countryKod, countryNaimenovanie, polnayaFormaDozirovki, KomplektnostUpakovki) 
SELECT 1, KodMNN, NaimenovanieMNN, VneshniyKodMNN, YavlyaetsyaGNVLP, VneshniyKodTN, KodTN, TorgovoeNaimenovanie, LekarstvennayaForma, 
ZnachenieDozirovki, NomerRegUdostovereniya, VladelecRegUdostovereniya, DataObnovleniyaRegUdostovereniya, Proizvoditel, NazvanieUpakovki, KolvoUpakovkiPervichnoe,
 KolvoUpakovkiVtorichnoe, okeiKodOKEI, okeiNaimenovanie, countryKod, countryNaimenovanie, polnayaFormaDozirovki, KomplektnostUpakovki
from lekarstvenniypreparat4kontrakt
where Id=:id;
select LAST_INSERT_ID();
";
                var q = CreateQuery(session, insert);
                q.SetParameter("id", лекарствоId);
                // The first value in the result list is taken as the id of the inserted copy.
                return Convert.ToInt32(q.List()[0]);
            }

            private void UpdateСпецификация(int спецификацияId, int лекарствоId)
            {
                var sqlQuery = CreateQuery(session, @"update specifikaciyakontrakta
set Drug_LekarstvenniyPreparat4KontraktId=:lek
where id=:spec");
                sqlQuery.SetParameter("spec", спецификацияId);
                sqlQuery.SetParameter("lek", лекарствоId);
                sqlQuery.ExecuteUpdate();
            }

            private ILookup<int, int> GetЛекарствоВСпецификацииLookup()
            {
                // The inner query finds drug ids referenced by more than one spec; the outer one
                // lists every spec using such an id, so single-use drugs never appear.
                var sql = @"
SELECT id specifikaciyakontraktaId,Drug_LekarstvenniyPreparat4KontraktId
FROM
    specifikaciyakontrakta
WHERE
    Drug_LekarstvenniyPreparat4KontraktId IN (SELECT 
            Drug_LekarstvenniyPreparat4KontraktId
        FROM
            specifikaciyakontrakta
        GROUP BY Drug_LekarstvenniyPreparat4KontraktId
        HAVING COUNT(*) > 1)";
                var query = CreateQuery(session, sql);
                return query.List<object[]>()
                    .Select(row => new {IdЛекарства = Convert.ToInt32(row[1]), IdСпец = Convert.ToInt32(row[0])}).ToLookup(x => x.IdЛекарства, x => x.IdСпец);
            }
        }
    }
}
