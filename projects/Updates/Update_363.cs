/*
 * Fills two columns of every poziciyaplangrafika row and then sets dbversion to 363, all in one
 * transaction. GetПозицииПГ loads each row's id and number into DTOs. ЗаполнитьППГПоСпецификациям
 * then sets UseКтру from that number and copies the spec text when a row has exactly one spec.
 * UpdateППГ writes both values back row by row. A failure at any step leaves neither the data nor
 * the version committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using Mirivex.Clr;

namespace Updates
{
    public class Update_363 : Mirivex.NHibernate.IUpdateItem
    {
        public int Version => 363;

        public ILog Logger { get; set; }
        public void Update(ISessionFactory factory)
        {
            // Nothing is saved until Commit; an exception before it disposes the transaction
            // uncommitted, which rolls every step back.
            using (var session = factory.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                // All positions are loaded into memory before any update runs, so the updates
                // cannot change which rows are visited.
                var позиции = GetПозицииПГ(session);
                ЗаполнитьППГПоСпецификациям(session, позиции);
                UpdateППГ(session, позиции);
                Update_DBVersion(session);
                transaction.Commit();
            }
        }

        private IList<ПозицияПланаГрафикаDto> GetПозицииПГ(ISession session)
        {
            return CreateQuery(session, SelectПозицииПГ)
                .List<object[]>()
                .Select(row => new ПозицияПланаГрафикаDto { Id = Convert.ToInt32(row[0]), РеестровыйНомер = Convert.ToString(row[1]), })
                .ToList();
        }

        private void ЗаполнитьППГПоСпецификациям(ISession session, IList<ПозицияПланаГрафикаDto> позиции)
        {
            var query = CreateQuery(session, SelectСпецификацииПГ);
            foreach (var позицияDto in позиции)
            {
                query.SetParameter("ppgId", позицияDto.Id);
                // Set for every position, including those whose spec query returns zero or several
                // rows.
                позицияDto.UseКтру = позицияDto.РеестровыйНомер.IsNullOrEmpty();
                var spec = query.List<object[]>();
                // With zero or several spec rows ОписаниеТРУ stays null, so UpdateППГ writes null
                // to OpisanieTRU for that position.
                if (spec.Count == 1)
                    позицияDto.ОписаниеТРУ = Convert.ToString(spec.First()[1]);
            }
        }
        
        private void UpdateППГ(ISession session, IList<ПозицияПланаГрафикаDto> позиции)
        {
            // One query object is reused; all three parameters are set again before each
            // ExecuteUpdate.
            var query = CreateQuery(session, UpdatePPGСпецификации);
            foreach (var позицияDto in позиции)
            {
                query.SetParameter("useКТРУ", позицияDto.UseКтру);
                query.SetParameter("описание", позицияDto.ОписаниеТРУ);
                query.SetParameter("id", позицияDto.Id);
                query.ExecuteUpdate();
            }
        }

        private void Update_DBVersion(ISession session)
        {
            // There is no where clause, so every dbversion row receives the version.
            var query = CreateQuery(session, "update dbversion set version = :version;");
            query.SetParameter("version", Version);
            query.ExecuteUpdate();
        }

        /// <summary>
        /// The timeout is 600 seconds per statement and applies to every query in this file.
        /// </summary>
        private static ISQLQuery CreateQuery(ISession session, string sql) => (ISQLQuery)session.CreateSQLQuery(sql).SetTimeout(600);

        private const string SelectПозицииПГ = 
            " SELECT Id, ReestroviyNomerPozicii FROM poziciyaplangrafika"; 
        private const string SelectСпецификацииПГ =
            " SELECT Id, MinimalnieTrebovaniya FROM specifikaciyapoziciipg where PoziciyaPlanGrafikaId=:ppgId";
        private const string UpdatePPGСпецификации = 
            "update poziciyaplangrafika set UseKTRU = :useКТРУ, OpisanieTRU = :описание  where id = :id";

        private class ПозицияПланаГрафикаDto
        {
            public int Id { get; set; }
            public string ОписаниеТРУ { get; set; }
            public string РеестровыйНомер { get; set; }
            public bool UseКтру { get; set; }
        }
    }
}
