/*
 * Re-reads the same raschetnmckdto JSON rows and corrects quantities in strokaraschetanmck where
 * the stored value is close to, but not equal to, the JSON value. Do loads every source
 * calculation, and UpdateRaschet matches each JSON row to at most one stored row. The match uses
 * the calculation name, the quantity and, when present, the row name and order number. All updates
 * and the dbversion change to 493 run in one transaction, which Update commits at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Updates
{
    internal class Update_493 : IUpdateItem
    {
        public int Version => 493;
        public ILog Logger { get; set; }

        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            using (var tx = session.BeginTransaction())
            {
                new Updater493(session).Do();

                Update_DBVersion(session);
                tx.Commit();
            }
        }

        private void Update_DBVersion(ISession session)
        {
            var query = CreateQuery(session, "update dbversion set version = :version;");
            query.SetParameter("version", Version);
            query.ExecuteUpdate();
        }

        private static ISQLQuery CreateQuery(ISession session, string sql)
        {
            var query = session.CreateSQLQuery(sql);
            query.SetTimeout(60 * 10);
            return query;
        }

        private class Updater493
        {
            private ISession session;

            public Updater493(ISession session)
            {
                this.session = session;
            }

            public void Do()
            {
                // Every calculation with dlyalekarstva 0 is loaded and deserialized before any row
                // is matched.
                var raschets = GetРасчетНмцкDto();
                foreach (var raschet in raschets)
                {
                    UpdateRaschet(raschet);
                }
            }

            private void UpdateRaschet(OldFormatRaschetNmck raschet)
            {
                var rows = raschet.Строки;
                foreach (var row in rows)
                {
                    // Any exception while handling one row is swallowed inside the loop, so that
                    // row stays as it was and the remaining rows are still processed.
                    try
                    {
                        // A row without a quantity has nothing to match on, so it is skipped.
                        if (row.Количество == null) continue;
                        // This matches stored quantities that differ from the JSON quantity by
                        // less than 1 without being equal. For example, a stored 2.50 against a
                        // JSON 2.499 matches, while a stored 2.499 or 3.5 does not.
                        var select = @"select s.Id from strokaraschetanmck s
join raschetnmck r on r.Id = s.RaschetNmckId
where r.Nazvanie = :rnaim 
and abs(kolichestvo - :kol) < 1
and kolichestvo <> :kol";
                        // The optional filters here and the parameter assignments below test the
                        // same conditions, so every appended placeholder receives a value; change
                        // the two together.
                        if (!string.IsNullOrEmpty(row.НаименованиеТРУ))
                        {
                            select += " and NaimenovanieTru = :snaim";
                        }

                        if (row.Order != null)
                        {
                            select += " and PoryadkoviyNomer = :num";
                        }
                        select += ";";
                        var query = CreateQuery(session, select);
                        query.SetParameter("rnaim", raschet.Название);
                        query.SetParameter("kol", row.Количество.Value);
                        if (!string.IsNullOrEmpty(row.НаименованиеТРУ))
                        {
                            query.SetParameter("snaim", row.НаименованиеТРУ);
                        }
                        if (row.Order != null)
                        {
                            query.SetParameter("num", row.Order);
                        }
                        var res = query.List();
                        // Only a unique match is updated; no match, or several matches (for
                        // example, two calculations sharing a name), leaves the data unchanged.
                        if (res.Count == 1)
                        {
                            var sqlUpdate = @"update strokaraschetanmck
set kolichestvo = :kol
where id = :id
;";
                            var update = CreateQuery(session, sqlUpdate);
                            // The JSON value is written back as is, replacing the stored quantity
                            // within the match tolerance.
                            update.SetParameter("kol", row.Количество);
                            update.SetParameter("id", Convert.ToInt32(res[0]));
                            // List is used only to execute the update statement; its result is not
                            // read.
                            update.List();
                        }
                    }
                    catch
                    {
                        // если что-то не получилось - значит старая строка не однозначно определилась в новой. 
                    }
                }
            }

            /// <summary>
            /// Uses the same filter and mapping as the insert migration: only calculations with
            /// dlyalekarstva 0 are read, and null JSON gives an empty row list.
            /// </summary>
            private List<OldFormatRaschetNmck> GetРасчетНмцкDto()
            {
                const string sqlList = @"select Nazvanie, datarascheta, HarakteristikiObjektovZakupki, SerializedNMCKrows from raschetnmckdto
where dlyalekarstva = 0";
                var resp = CreateQuery(session, sqlList).List<object[]>().Select(row => 
                    new OldFormatRaschetNmck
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
        /// Only the name, order number and quantity are used by this update; the other properties
        /// are deserialized but ignored.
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
            /// These implicit conversions let a bare decimal or double stand in for a price object,
            /// with Источник 0.
            /// </summary>
            public static implicit operator OldFormatRaschetPrice(decimal цена)
            {
                return new OldFormatRaschetPrice { Цена = цена, Источник = 0};
            }
            public static implicit operator OldFormatRaschetPrice(double цена)
            {
                return new OldFormatRaschetPrice { Цена = (decimal)цена, Источник = 0};
            }
        }
    }
}
