/*
 * Rebuilds a JSON copy of each calculation row's register prices and stores it in
 * strokaraschetanmck.ReestrovieCeniJson. Update takes the session's ADO connection and opens a
 * transaction on it directly. The nested Updater then uses Dapper to read every row id, load that
 * row's reestrovayacena records and write them back as a JSON array. The dbversion change to 518
 * runs in the same transaction before Commit.
 */
using System.Data;
using System.Linq;
using Dapper;
using Newtonsoft.Json;
using NHibernate;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Updates
{
    internal class Update_518 : IUpdateItem
    {
        public int Version => 518;
        public ILog Logger { get; set; }
        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            {
                var con = session.Connection;
                // The transaction is opened on the raw connection, not through the session, so
                // every Dapper command below passes it explicitly.
                using (var tx = con.BeginTransaction())
                {
                    var updater = new Updater(con, tx);
                    updater.Update();

                    Update_DBVersion(con, tx);

                    tx.Commit();
                }
            }
        }
        private void Update_DBVersion(IDbConnection con, IDbTransaction tx)
        {
            con.Execute("update dbversion set version = @version", new { version = Version }, tx);
        }
        private class Updater
        {
            private IDbConnection con;
            private readonly IDbTransaction _tx;

            public Updater(IDbConnection con, IDbTransaction tx)
            {
                this.con = con;
                _tx = tx;
            }

            public void Update()
            {
                // Null properties and properties equal to their default are left out. For example,
                // a price with no amount, number or offer, a zero contract price and source 0
                // serializes as {}, and a row with no prices gets [].
                var settings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate
                };

                // Query buffers its results by default, so all ids are in memory before the loop
                // runs further commands on the same connection.
                var rows = con.Query<СтрокаРасчета>("select id from strokaraschetanmck", transaction:_tx);

                foreach (var row in rows)
                {
                    var prices = con.Query<РеестроваяЦена>(@"select Cena, ReestroviyNomer, KommercheskoePredlozhenie, CenaIzKontrakta, Istochnik
                            from reestrovayacena
                            where StrokaRaschetaNmckId = @sid
                        ", new { sid = row.Id }, _tx).ToList();
                    // Maps each price to short JSON names: c, rn, kp, ck and i carry Cena,
                    // ReestroviyNomer, KommercheskoePredlozhenie, CenaIzKontrakta and Istochnik.
                    var json = prices.Select(x => new РеестроваяЦенаForJson
                    {
                        c = x.Cena,
                        ck = x.CenaIzKontrakta,
                        i = x.Istochnik,
                        kp = x.KommercheskoePredlozhenie,
                        rn = x.ReestroviyNomer
                    })
                        .ToList();
                    con.Execute("update strokaraschetanmck set ReestrovieCeniJson=@j where id = @sid", new
                    {
                        sid = row.Id,
                        j = JsonConvert.SerializeObject(json, settings)
                    }, _tx);
                }

            }
        }

        /// <summary>
        /// These property names are the keys written into ReestrovieCeniJson, so renaming them
        /// changes the stored format.
        /// </summary>
        public class РеестроваяЦенаForJson
        {
            public decimal? c { get; set; }
            public string rn { get; set; }
            public string kp { get; set; }
            public decimal ck { get; set; }
            public int i { get; set; }
        }

        public class РеестроваяЦена
        {
            public decimal? Cena { get; set; }
            public string ReestroviyNomer { get; set; }
            public string KommercheskoePredlozhenie { get; set; }
            public decimal CenaIzKontrakta { get; set; }
            public int Istochnik { get; set; }
        }

        public class СтрокаРасчета
        {
            public int Id { get; set; }
        }
    }
}
