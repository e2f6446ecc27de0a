/*
 * For each customer, builds a fixed UTC offset string from its Moscow-relative zone value, then
 * rewrites four local date-time columns on the procurement plans linked to that customer. The
 * local values are derived from the stored UTC columns with MySQL convert_tz. The work runs inside
 * the transaction the caller passes in.
 */
using Dapper;
using Mirivex.Clr;
using Mirivex.Helpers;
using System.Data;
using System.Linq;

namespace Updates
{
    internal class Update_ЛокальноеВремяОкончанияПодачиЗаявок : UpdateByCodeBase
    {
        public Update_ЛокальноеВремяОкончанияПодачиЗаявок(ILog logger)
            : base(logger)
        {
        }

        public override void Update(IDbConnection conn, IDbTransaction tx)
        {
            var zakazchikcs = conn.Query<ZakazchikRow>(@"
select zakazchik.id, ChasovayaZonaMsk
from zakazchik", null, tx).ToList();

            foreach (var row in zakazchikcs)
            {
                var tz = row.ChasovayaZonaMsk.GetTzByOffsetFromMskOrLocal();
                // Only whole hours of the base offset (no daylight saving) are used, and ":00" is
                // appended later. For example, 3 h gives "+03", and -3 h gives "-03" because D2
                // keeps the sign. A +5:30 zone becomes "+05:00".
                var fItztOffsetStr = tz.BaseUtcOffset.Hours >= 0
                    ? $"+{tz.BaseUtcOffset.Hours:D2}"
                    : $"{tz.BaseUtcOffset.Hours:D2}";

                // Plans are reached through the customer's zakupka rows. A plan referenced by
                // purchases of several customers is rewritten once per customer, and the last
                // customer processed wins.
                conn.Execute(@"update planirovaniezakupki
set 
        `DataVremyaLocalOkonchaniyaPodachiZayavok` = convert_tz(`DataVremyaUtcOkonchaniyaPodachiZayavok`,'+00:00',@tz),
        `DataVremyaLocalNachalaPodachiZayavok` = convert_tz(`DataVremyaUtcNachalaPodachiZayavok`,'+00:00',@tz),
        `ProvedenieAukcionaDataPodachiPredlogeniyLocal` = convert_tz(`ProvedenieAukcionaDataUtc`,'+00:00',@tz),
        `ProvedenieAukcionaDataPodvedeniyaItogovLocal` = convert_tz(`ProvedenieAukcionaDataPodvedeniyaItogovUtc`,'+00:00',@tz)
where planirovaniezakupki.Id in
(
    select zakupka.PlanirovanieZakupkiId
    from zakupka
    where zakupka.ZakazchikId = @id
)                    ",
                    new { id = row.Id, tz = fItztOffsetStr + ":00" }, tx);
            }
        }

        /// <summary>
        /// Dapper maps the lowercase id column to Id by name. ChasovayaZonaMsk is nullable, so a
        /// null column still maps.
        /// </summary>
        private class ZakazchikRow
        {
            public int Id { get; set; }
            public int? ChasovayaZonaMsk { get; set; }
        }
    }
}
