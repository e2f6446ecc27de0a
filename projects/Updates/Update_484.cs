/*
 * Reads every raschetnmckdto row whose dlyalekarstva is 0, deserializes the JSON held in its
 * SerializedNMCKrows column, and writes the data out as separate records. Each source row becomes
 * one RaschetNmck record, each JSON row becomes one strokaraschetanmck record, and each row's
 * prices become ReestrovayaCena records. Update opens one session and transaction, Updater484.Do
 * performs all the inserts, and then the dbversion row is set to 484. Commit runs only after both
 * steps, so an exception before it leaves nothing committed. Children are linked through the id
 * that each parent insert returns via LAST_INSERT_ID, so a parent is always inserted before its
 * children.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NHibernate;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Updates
{
    public class Update_484 : IUpdateItem
    {
        public int Version => 484;
        public ILog Logger { get; set; }

        /// <summary>
        /// The data migration and the version bump share one transaction, so the recorded version
        /// never advances without the migrated data.
        /// </summary>
        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            using (var tx = session.BeginTransaction())
            {
                new Updater484(session).Do();

                Update_DBVersion(session);
                tx.Commit();
            }
        }

        private void Update_DBVersion(ISession session)
        {
            // There is no where clause, so every row of dbversion is set to this update's version.
            var query = CreateQuery(session, "update dbversion set version = :version;");
            query.SetParameter("version", Version);
            query.ExecuteUpdate();
        }

        private static ISQLQuery CreateQuery(ISession session, string sql)
        {
            var query = session.CreateSQLQuery(sql);
            // The timeout is in seconds, so 60 * 10 gives each statement ten minutes.
            query.SetTimeout(60 * 10);
            return query;
        }

        private class Updater484
        {
            private ISession session;

            public Updater484(ISession session)
            {
                this.session = session;
            }

            public void Do()
            {
                // All source rows are loaded into memory before the first insert runs.
                var raschets = GetРасчетНмцкDto();
                foreach (var raschet in raschets)
                {
                    InsertRaschet(raschet);
                }
            }

            /// <summary>
            /// Inserts the calculation with Version 1, then inserts each of its rows under the id
            /// that the insert returned.
            /// </summary>
            private void InsertRaschet(OldFormatRaschetNmck raschet)
            {
                // The trailing select returns the id just generated by this insert on the same
                // session connection; it is read below and passed to every child row.
                var query = CreateQuery(session, @"insert into RaschetNmck 
(Version, Nazvanie, HarakteristikiObjektovZakupki, DataRascheta)
values (1, :nazv, :khar, :date); 
select LAST_INSERT_ID();");
                query.SetParameter("nazv", raschet.Название);
                query.SetParameter("khar", raschet.ХарактеристикиОбъектовЗакупки);
                // The date is sent as yyyy-MM-dd text, so any time of day is dropped; a null date
                // stays null.
                query.SetParameter("date", raschet.ДатаРасчета == null ? null : raschet.ДатаРасчета.Value.ToString("yyyy-MM-dd"));

                // Convert.ToInt32 accepts the numeric type that the trailing select yields as the
                // first result element.
                var id = Convert.ToInt32(query.List()[0]);
                foreach (var row in raschet.Строки)
                {
                    InsertRow(id, row);
                }
            }

            /// <summary>
            /// Each row is stored with Version 1, KlassifikatorKoda 0 and null okeiNaimenovanie and
            /// KTRU, and its prices are then attached to the new row id.
            /// </summary>
            private void InsertRow(int parentId, OldFormatRaschetRow row)
            {
                var query = CreateQuery(session, @"insert into strokaraschetanmck
(Version, PoryadkoviyNomer, NaimenovanieTru, okeiKodOKEI, okeiNaimenovanie, kolichestvo, KlassifikatorKoda, OKPD2, KTRU, RaschetNmckId)
values (1, :order, :naim, :okei, null, :kol, 0, :okpd, null, :parentId); 
select LAST_INSERT_ID();");
                query.SetParameter("order", row.Order);
                query.SetParameter("naim", row.НаименованиеТРУ);
                query.SetParameter("okei", row.ЕдиницаИзмеренияОКЕИ);
                // The quantity is sent as text rounded to two decimals with a dot separator,
                // whatever the current culture; for example, 2.499 becomes 2.50, and a null
                // quantity stays null.
                query.SetParameter("kol", row.Количество == null ? null : row.Количество.Value.ToString("0.00", CultureInfo.InvariantCulture));
                query.SetParameter("okpd", row.ОКПД);
                query.SetParameter("parentId", parentId);

                var id = Convert.ToInt32(query.List()[0]);

                // The first three prices are inserted even when null, so every row gets at least
                // three ReestrovayaCena records; Цена4, Цена5 and each extra price add a record
                // only when present.
                InsertPrice(id, row.Цена1);
                InsertPrice(id, row.Цена2);
                InsertPrice(id, row.Цена3);
                if (row.Цена4 != null)
                {
                    InsertPrice(id, row.Цена4);
                }
                if (row.Цена5 != null)
                {
                    InsertPrice(id, row.Цена5);
                }
                if (row.СписокДопЦен != null)
                {
                    foreach (var дополнительнаяЦена in row.СписокДопЦен)
                    {
                        InsertPrice(id, дополнительнаяЦена);
                    }
                }
            }

            private void InsertPrice(int parentId, OldFormatRaschetPrice price)
            {
                ISQLQuery query;
                // A missing price still yields a row with Istochnik 0 and empty values, linked to
                // the calculation row.
                if (price == null)
                {
                    query = CreateQuery(session, @"insert into ReestrovayaCena
(Version, Cena, ReestroviyNomer, KommercheskoePredlozhenie, CenaIzKontrakta, Istochnik, StrokaRaschetaNmckId)
values (1, null, null, null, null, 0, :parentId);
select LAST_INSERT_ID();");
                    query.SetParameter("parentId", parentId);
                }
                else
                {
                    query = CreateQuery(session, @"insert into ReestrovayaCena
(Version, Cena, ReestroviyNomer, KommercheskoePredlozhenie, CenaIzKontrakta, Istochnik, StrokaRaschetaNmckId)
values (1, :price, :number, :kp, :contractPrice, :src, :parentId);
select LAST_INSERT_ID();");
                    // Both amounts are non-nullable decimals, so a real price always stores text
                    // such as 0.00 for them rather than null.
                    query.SetParameter("price", price.Цена.ToString("0.00", CultureInfo.InvariantCulture));
                    query.SetParameter("number", price.РеестровыйНомер);
                    query.SetParameter("kp", price.КоммерческоеПредложение);
                    query.SetParameter("contractPrice", price.ЦенаИзКонтракта.ToString("0.00", CultureInfo.InvariantCulture));
                    query.SetParameter("src", price.Источник);
                    query.SetParameter("parentId", parentId);
                }

                var id = Convert.ToInt32(query.List()[0]);
            }

            private List<OldFormatRaschetNmck> GetРасчетНмцкDto()
            {
                // A null SerializedNMCKrows yields an empty row list, so that calculation is
                // inserted without rows; a null datarascheta casts to a null DateTime?.
                const string sqlList = @"select Nazvanie, datarascheta, HarakteristikiObjektovZakupki, SerializedNMCKrows from raschetnmckdto
where dlyalekarstva = 0";
                var resp = CreateQuery(session, sqlList).List<object[]>().Select(row => new OldFormatRaschetNmck
                {
                    Название = (string) row[0],
                    ДатаРасчета = (DateTime?) row[1],
                    ХарактеристикиОбъектовЗакупки = (string) row[2],
                    Строки = row[3] == null ? new List<OldFormatRaschetRow>() : JsonConvert.DeserializeObject<List<OldFormatRaschetRow>>((string) row[3])
                }).ToList();
                return resp;
            }
        }

        private class OldFormatRaschetNmck
        {
            public string Название { get; set; }
            public string ХарактеристикиОбъектовЗакупки { get; set; }
            public DateTime? ДатаРасчета { get; set; }
            public List<OldFormatRaschetRow> Строки { get; set; }
        }

        /// <summary>
        /// Mirrors the shape of each JSON row in SerializedNMCKrows; Json.NET fills these
        /// properties by name.
        /// </summary>
        private class OldFormatRaschetRow
        {
            public string НаименованиеТРУ { get; set; }
            public string ОКПД { get; set; }
            public string ЕдиницаИзмеренияОКЕИ { get; set; }
            public decimal? Количество { get; set; }
            public OldFormatRaschetPrice Цена1 { get; set; }
            public OldFormatRaschetPrice Цена2 { get; set; }
            public OldFormatRaschetPrice Цена3 { get; set; }
            public int? Order { get; set; }
            public OldFormatRaschetPrice Цена4 { get; set; }
            public OldFormatRaschetPrice Цена5 { get; set; }
            public List<OldFormatRaschetPrice> СписокДопЦен { get; set; }
        }

        private class OldFormatRaschetPrice
        {
            public decimal Цена { get; set; }
            public string РеестровыйНомер { get; set; }
            public string КоммерческоеПредложение { get; set; }
            public decimal ЦенаИзКонтракта { get; set; }
            public decimal КоличествоВУпаковке { get; set; }
            public decimal ОптоваяНадбавка { get; set; }
            public decimal Ндс { get; set; }
            public int Источник { get; set; }
            /// <summary>
            /// These implicit conversions let a plain decimal or double stand in for a price
            /// object, producing a price with Источник 0 and no register number or offer text.
            /// </summary>
            public static implicit operator OldFormatRaschetPrice(decimal цена)
            {
                return new OldFormatRaschetPrice { Цена = цена, Источник = 0 };
            }
            public static implicit operator OldFormatRaschetPrice(double цена)
            {
                return new OldFormatRaschetPrice { Цена = (decimal)цена, Источник = 0 };
            }
        }
    }
}
