/*
 * Copies every execution stage that has a PeriodIspolneniyaId into etapispolneniyavkontrakte. That
 * id is used as the contract id, and each copy gets Version 1. The work runs inside the caller's
 * transaction.
 */
using Dapper;
using Mirivex.Clr;
using System;
using System.Data;
using System.Linq;

namespace Updates
{
    internal class Update_677 : UpdateByCodeBase
    {
        public Update_677(ILog logger)
            : base(logger)
        {
        }

        public override void Update(IDbConnection conn, IDbTransaction tx)
        {
            // The alias kontraktId lets Dapper fill Row.kontraktId. The insert then reads that
            // property as @kontraktId.
            var sql = @"
                SELECT `Id`,
                    `PeriodIspolneniyaId` `kontraktId`,
                    `StartDate`,
                    `EndDate`,
                    `sid`,
                    `ExternalSid`
                FROM `etapispolneniya`
                where `PeriodIspolneniyaId` is not null
                ";

            var etapList = conn.Query<Row>(sql, null, tx).ToList();

            // Each run inserts one new row per selected stage, and no existing rows are checked
            // here.
            var updateSql = @"
                INSERT INTO `etapispolneniyavkontrakte`
                (`Version`, `SID`, `ExternalSid`, `StartDate`, `EndDate`, `KontraktId`)
                VALUES
                (1,@sid,@ExternalSid,@StartDate,@EndDate,@kontraktId)                
                ";

            foreach (var etap in etapList)
            {
                // Dapper binds the parameters from Row's properties by name. Id is selected but
                // not used by the insert.
                conn.Execute(updateSql, etap, tx);
            }
        }

        /// <summary>
        /// One selected stage, used both as query result and as insert parameters.
        /// </summary>
        private class Row
        {
            public int Id { get; set; }
            public int kontraktId { get; set; }
            public DateTime? StartDate { get; set; }
            public DateTime? EndDate { get; set; }
            public long sid { get; set; }
            public string ExternalSid { get; set; }
        }
    }
}
