/*
 * For each payment-plan row, builds a text code from its execution stage's start and end dates and
 * day offsets, then stores it in EtapCode. All updates and the dbversion bump to 631 commit in one
 * transaction.
 */
using Dapper;
using Mirivex.NHibernate;
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Updates
{
    internal class Update_631 : IUpdateItem
    {
        public int Version => 631;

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
        /// The inner join skips plan rows without a stage. One update is issued per plan row.
        /// </summary>
        private void Update(IDbConnection conn, IDbTransaction tx)
        {
            var rows =
            conn.Query<Row>(@"
SELECT etapispolneniya.EndDate,etapispolneniya.StartDate,
etapispolneniya.EndDateOffset,etapispolneniya.StartDateOffset,
planoplatizakupki.id planoplatizakupkiId
FROM planoplatizakupki
join etapispolneniya on etapispolneniya.id=planoplatizakupki.EtapIspolneniyaId",
 transaction: tx).ToList();

            foreach (var row in rows)
            {
                var etapCode = row.ToCode();
                conn.Execute("update planoplatizakupki set EtapCode = @cod where id = @id",
                    new { id = row.planoplatizakupkiId, cod = etapCode }, tx);
            }
        }

        private class Row
        {
            public DateTime? StartDate { get; set; }
            public int? StartDateOffset { get; set; }
            public DateTime? EndDate { get; set; }
            public int? EndDateOffset { get; set; }
            public int planoplatizakupkiId { get; set; }

            /// <summary>
            /// The code has the form start|end|startOffset|endOffset. For example, no start date,
            /// start offset 5 and no end offset give "yyyyMMdd|&lt;end as eight digits&gt;|5|0".
            /// </summary>
            public string ToCode()
            {
                
                return CodeDate(StartDate) + "|" + CodeDate(EndDate) + "|" + CodeOffset(StartDateOffset) + "|" + CodeOffset(EndDateOffset);
            }

            /// <summary>
            /// A missing offset is coded as "0", the same as a real zero. Invariant culture writes
            /// negatives as, for example, "-2".
            /// </summary>
            private string CodeOffset(int? i)
            {
                if (!i.HasValue)
                {
                    return "0";
                }

                return i.Value.ToString(CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// A missing date is written as the literal text "yyyyMMdd". Invariant culture keeps
            /// the digits and calendar independent of the server's culture.
            /// </summary>
            private string CodeDate(DateTime? date)
            {
                if (!date.HasValue)
                {
                    return "yyyyMMdd";
                }

                return date.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }
        }
    }
}
