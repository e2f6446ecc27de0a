/*
 * Fills the ikz column of every plan position and special position that belongs to a zakazchik
 * with an IKU. Do loads all zakazchik ids and IKUs. UpdateZakazchik then walks that customer's
 * plangrafikzakupok rows and, under each plan, its poziciyaplanagrafikazakupok and
 * osobayazakupkaplanagrafikazakupok rows. For each position it derives an okpd2 prefix and a
 * three-character kvr from related tables and assembles the code with CalculatePositionIkz. Every
 * statement, including the dbversion change to 511, runs in one transaction that Update commits at
 * the end.
 */
using System.Linq;
using NHibernate;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Updates
{
    internal class Update_511 : IUpdateItem
    {
        public int Version => 511;
        public ILog Logger { get; set; }
        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            using (var tx = session.BeginTransaction())
            {
                new Updater511(session).Do();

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
        private class Updater511
        {
            private ISession session;
            public Updater511(ISession session)
            {
                this.session = session;
            }
            public void Do()
            {
                var zakazchikiDtos = GetZakazchikiDtos();
                foreach (var zakazchik in zakazchikiDtos)
                {
                    UpdateZakazchik(zakazchik);
                }
            }
            private void UpdateZakazchik(Zakazchik zakazchik)
            {
                // A customer with a null or empty IKU is left untouched, together with all of its
                // plans and positions.
                if (string.IsNullOrEmpty(zakazchik.IKU))
                {
                    return; //не можем считать icz - как затычка для c#
                }
                //планы этого заказчика
                const string sqlPlans = @"select Id from plangrafikzakupok
where ZakazchikId = :zId";
                var queryPlans = CreateQuery(session, sqlPlans);
                queryPlans.SetParameter("zId", zakazchik.Id);
                var plans = queryPlans.List();
                // Each element of the untyped plan list is passed directly as the pgId parameter
                // of both position queries.
                foreach (var plan in plans)
                {
                    const string commonPositionSql =
                        @"select Id, GodRazmescheniyaIzvescheniya, Nomer from poziciyaplanagrafikazakupok
where PlanGrafikZakupokId = :pgId";
                    var commonPositionQuery = CreateQuery(session, commonPositionSql);
                    commonPositionQuery.SetParameter("pgId", plan);
                    var commonPositions = commonPositionQuery.List<object[]>();
                    foreach (var commonPosition in commonPositions)
                    {
                        // These direct int casts require the columns to come back as 32-bit
                        // integers; a null year or number makes the cast throw and aborts the
                        // whole update before commit.
                        var positionId = (int) commonPosition[0];
                        var publishYear = (int) commonPosition[1];
                        var positionOrdinal = (int) commonPosition[2];
                        const string okpd2sql =
                            @"select Kod from okpd2ppg20
where PoziciyaPlanaGrafikaZakupokId = :positionId";
                        var okpd2Query = CreateQuery(session, okpd2sql);
                        okpd2Query.SetParameter("positionId", positionId);
                        // Null codes are removed before the prefix is chosen.
                        var okpd2s = okpd2Query.List<string>().Where(x => x != default(string)).ToList();
                        // When Several reports true, or no code remains, 0000 is used. Otherwise
                        // the first code loses its dots, its first four characters are kept, and
                        // it is padded with zeros; for example, 62.01.11 gives 6201 and 1.2 gives
                        // 1200.
                        var okpd2 = okpd2s.Several() || !okpd2s.Any() ? "0000" : string.Join("", okpd2s.First().Replace(".", "").Take(4)).PadRight(4, '0');
                        // kvr stays 000 unless the position's KBK codes agree on a single value.
                        var kvr = "000";
                        const string kbkSql =
                            @"select KBKId from planoplatipg
where PoziciyaPlanaGrafikaZakupokId = :positionId";
                        var kbkQuery = CreateQuery(session, kbkSql);
                        kbkQuery.SetParameter("positionId", positionId);
                        var kbkIds = kbkQuery.List<int>();
                        if (kbkIds.Any())
                        {
                            const string kbkCodeSql = @"select Kod from kbk
where Id IN (:kbkIds)";
                            var kbkCodeQuery = CreateQuery(session, kbkCodeSql);
                            kbkCodeQuery.SetParameterList("kbkIds", kbkIds);
                            // Takes three characters starting at zero-based offset 17 of each KBK
                            // code and removes duplicates; a code shorter than 20 characters makes
                            // Substring throw, which aborts the whole update before commit.
                            var kbkCodes = kbkCodeQuery.List<string>().ToList().Select(x => x).Select(x => x.Substring(17, 3)).Distinct().ToList();
                            // The extracted value is used only when every KBK code of the position
                            // yields the same three characters; differing values keep 000.
                            if (kbkCodes.Count() == 1)
                            {
                                kvr = kbkCodes.First();
                            }
                        }

                        // Ordinary positions use purchase number 0 together with the derived okpd2
                        // prefix.
                        var ikz = CalculatePositionIkz(publishYear, zakazchik.IKU, positionOrdinal, 0, okpd2, kvr);
                        const string updateSql = @"update poziciyaplanagrafikazakupok
set ikz = :ikz
where id = :positionId
;";
                        var updateQuery = CreateQuery(session, updateSql);
                        updateQuery.SetParameter("ikz", ikz);
                        updateQuery.SetParameter("positionId", positionId);
                        // List executes the update; nothing is read from its result.
                        updateQuery.List();
                    }

                    const string specialPositionSql =
                        @"select Id, GodRazmescheniyaIzvescheniya, Nomer from osobayazakupkaplanagrafikazakupok
where PlanGrafikZakupokId = :pgId";
                    var specialPositionQuery = CreateQuery(session, specialPositionSql);
                    specialPositionQuery.SetParameter("pgId", plan);
                    var specialPositions = specialPositionQuery.List<object[]>();
                    foreach (var specialPosition in specialPositions)
                    {
                        var specialPositionId = (int) specialPosition[0];
                        var publishYear = (int) specialPosition[1];
                        var positionOrdinal = (int) specialPosition[2];
                        // Special positions derive kvr the same way from planoplatiosobojppg, but
                        // they always use 0000 for the okpd2 part.
                        var kvr = "000";
                        const string specialKbkSql =
                            @"select KBKId from planoplatiosobojppg
where OsobayaZakupkaPlanaGrafikaZakupokId = :specialPositionId";
                        var kbkQuery = CreateQuery(session, specialKbkSql);
                        kbkQuery.SetParameter("specialPositionId", specialPositionId);
                        var kbkIds = kbkQuery.List<int>();
                        if (kbkIds.Any())
                        {
                            const string kbkCodeSql = @"select Kod from kbk
where Id IN (:kbkIds)";
                            var kbkCodeQuery = CreateQuery(session, kbkCodeSql);
                            kbkCodeQuery.SetParameterList("kbkIds", kbkIds);
                            var kbkCodes = kbkCodeQuery.List<string>().ToList().Select(x => x)
                                .Select(x => x.Substring(17, 3)).Distinct().ToList();
                            if (kbkCodes.Count() == 1)
                            {
                                kvr = kbkCodes.First();
                            }
                        }

                        // призваны разница только в kvr и okpd2, которые захордкожены 
                        var ikz = CalculatePositionIkz(publishYear, zakazchik.IKU, positionOrdinal, 0, "0000", kvr);
                        const string sqlSpecialPositionIkzUpdate = @"update osobayazakupkaplanagrafikazakupok
set ikz = :ikz
where id = :specialPositionId
;";
                        var queryUpdateSpecialPosition = CreateQuery(session, sqlSpecialPositionIkzUpdate);
                        queryUpdateSpecialPosition.SetParameter("ikz", ikz);
                        queryUpdateSpecialPosition.SetParameter("specialPositionId", specialPositionId);
                        queryUpdateSpecialPosition.List();
                    }
                }
            }

            /// <summary>
            /// Concatenates these parts in order: year modulo 100 as two digits, the IKU as is, the
            /// ordinal as four digits, the purchase number as three digits, then okpd and kvr. For
            /// example, year 2019, IKU X, ordinal 42, purchase 0, okpd 6201 and kvr 000 give
            /// 19X00420006201000. PadLeft only widens, so an ordinal above 9999 keeps all its
            /// digits and lengthens the result.
            /// </summary>
            private string CalculatePositionIkz(int publishYear, string iku, int ordinalNumber, int purchaseNumber, string okpd, string kvr)
            {
                return $"{(publishYear%100).ToString().PadLeft(2, '0')}{iku}{ordinalNumber.ToString().PadLeft(4, '0')}{purchaseNumber.ToString().PadLeft(3, '0')}{okpd}{kvr}";
            }

            private System.Collections.Generic.List<Zakazchik> GetZakazchikiDtos()
            {
                const string sqlList = @"select Id, IKU from zakazchik";
                // Id is unboxed as int. IKU goes through ToString, so a non-string column still
                // becomes text, while a null column stays null and that customer is later skipped.
                var zakazchikiDtos = CreateQuery(session, sqlList).List<object[]>().ToList().Select(row => new Zakazchik
                {
                    Id = (int) row[0],
                    IKU = row[1]?.ToString() // napryamuu nazvannaya kostilina
                }).ToList();
                return zakazchikiDtos;
            }
        }
        /// <summary>
        /// Id is declared long but filled from an int cast; it is used only as the zId parameter of
        /// the plan query.
        /// </summary>
        private class Zakazchik
        {
            public long Id { get; set; }
            public string IKU { get; set; }
        }
    }
}
