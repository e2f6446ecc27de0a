/*
 * Loads, for one ЗаказчикId and optionally one activity year, the four row sets that
 * ResultComposer later merges into a single list. GetData builds four SQL texts that share the
 * same join chain from zakupka through kontrakt. It runs them one after another on a single
 * MySqlConnection inside one transaction. Each result is stored as an immutable array on an
 * АналитикаПоПоставкамИОплатамData object. Only fixed join and filter fragments are spliced into
 * the SQL text; the customer id and year travel as Dapper parameters.
 */
using Costs.DbConnectivity;
using Costs.Server.BackendServices.Аналитики.Поставки;
using Dapper;
using MySqlConnector;
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;

namespace Costs.Server.Core.BackendServices.Аналитики.ПоПоставкамИОплатам
{
    class DbQuerier
    {
        /// <summary>
        /// Supplies the connection string on every GetData call; each call opens its own connection
        /// and disposes it before returning.
        /// </summary>
        private ICostsConnectionStringProvider _costsConnectionStringProvider;

        public DbQuerier(ICostsConnectionStringProvider costsConnectionStringProvider)
        {
            _costsConnectionStringProvider = costsConnectionStringProvider;
        }

        /// <summary>
        /// A year of 0 means no year filter. Any other value limits all four queries to purchases
        /// that have a godaktivnostizakupki row with that ActivityYear. A customer id with no
        /// matching rows yields empty arrays, not nulls.
        /// </summary>
        public async Task<АналитикаПоПоставкамИОплатамData> GetData(int заказчикId, int year)
        {
            var data = new АналитикаПоПоставкамИОплатамData();
            // Both fragments are chosen by the same test. With year 0 they are empty, so the SQL
            // never mentions godaktivnostizakupki or @year. Otherwise the condition needs the
            // join, because it filters on a column of the joined table.
            var сondition = year == 0 ? "" : " and godaktivnostizakupki.ActivityYear = @year ";
            var join= year == 0 ? "" : " join godaktivnostizakupki on zakupka.id = godaktivnostizakupki.ZakupkaId ";

            // Grouping starts with dokumentopostavke.id, so the sum and count are taken per
            // document. The left join keeps documents that have no objempostavlennogotovara rows;
            // they get a NULL sum, read as a null ПоставленоНаСумму, and ОбъемыCount 0. Aliases
            // match ПоставкаRow property names, which is how Dapper fills the rows.
            var sqlПоставки = @$"select                 
    zakupka.Id as `ЗакупкаId`, 
    zakupka.ZakazchikId as `ЗаказчикId`, 
    kontrakt.NomerDogovora as `НомерДоговора`, 
    kontrakt.ReestroviyNomer as `РеестровыйНомерКонтракта`,
    kontrakt.DataZaklyucheniya as `ДатаЗаключенияКонтракта`,
    kontrakt.IKZDlyaPryamogoDogovora as `ИКЗДляПрямогоДоговора`,
    informaciyaobintegraciisoos.IKZ as `ИКЗИзвещения`,
    informaciyaobispolnenii.Id as `ИИId`,
    dokumentopostavke.Id as `ПоставкаId`,
    dokumentopostavke.NomerDokumenta as `НомерДокумента`,
    dokumentopostavke.`Data` as `ДатаДокумента`,
    sum(objempostavlennogotovara.PostavlenoNaSummu) as `ПоставленоНаСумму`,
    count(objempostavlennogotovara.Id) as `ОбъемыCount`,
    informaciyaobispolnenii.EtapStart as `ЭтапStartDate`,
    informaciyaobispolnenii.Etap as `ЭтапEndDate`,
    informaciyaobispolnenii.EtapSID as `ЭтапSID`    
from zakupka
{join}
join kontrakt on zakupka.KontraktId = kontrakt.Id
join informaciyaobispolnenii on informaciyaobispolnenii.KontraktId = kontrakt.Id
join dokumentopostavke on dokumentopostavke.InformaciyaObIspolneniiId = informaciyaobispolnenii.Id
left join objempostavlennogotovara on objempostavlennogotovara.DokumentOPostavkeId = dokumentopostavke.Id
left join informaciyaobintegraciisoos on zakupka.InformaciyaObIntegraciiSOOSId = informaciyaobintegraciisoos.Id
where ZakazchikId = @zakazchikId
{сondition}
group by 
    dokumentopostavke.id,
    zakupka.Id, 
    zakupka.ZakazchikId, 
    kontrakt.NomerDogovora, 
    kontrakt.ReestroviyNomer,
    kontrakt.DataZaklyucheniya,
    kontrakt.IKZDlyaPryamogoDogovora,
    informaciyaobintegraciisoos.IKZ,
    informaciyaobispolnenii.Id,
    dokumentopostavke.NomerDokumenta,
    dokumentopostavke.`Data`,
    informaciyaobispolnenii.EtapStart,
    informaciyaobispolnenii.Etap,
    informaciyaobispolnenii.EtapSID";
            // Uses the same join chain as the first query but ends at dokumentoboplate and has no
            // grouping. Each joined document yields its own row, with FakticheskiOplacheno
            // returned as ОплаченоНаСумму.
            var sqlОплаты = $@"select                 
    zakupka.Id as `ЗакупкаId`, 
    zakupka.ZakazchikId as `ЗаказчикId`, 
    kontrakt.NomerDogovora as `НомерДоговора`, 
    kontrakt.ReestroviyNomer as `РеестровыйНомерКонтракта`,
    kontrakt.DataZaklyucheniya as `ДатаЗаключенияКонтракта`,
    kontrakt.IKZDlyaPryamogoDogovora as `ИКЗДляПрямогоДоговора`,
    informaciyaobintegraciisoos.IKZ as `ИКЗИзвещения`,
    informaciyaobispolnenii.Id as `ИИId`,
    dokumentoboplate.Id as `ОплатаId`,
    dokumentoboplate.NomerDokumenta as `НомерДокумента`,
    dokumentoboplate.`Data` as `ДатаДокумента`,
    dokumentoboplate.FakticheskiOplacheno as `ОплаченоНаСумму`,
    informaciyaobispolnenii.EtapStart as `ЭтапStartDate`,
    informaciyaobispolnenii.Etap as `ЭтапEndDate`,
    informaciyaobispolnenii.EtapSID as `ЭтапSID`    
from zakupka
{join}
join kontrakt on zakupka.KontraktId = kontrakt.Id
join informaciyaobispolnenii on informaciyaobispolnenii.KontraktId = kontrakt.Id
join dokumentoboplate on dokumentoboplate.InformaciyaObIspolneniiId = informaciyaobispolnenii.Id
left join informaciyaobintegraciisoos on zakupka.InformaciyaObIntegraciiSOOSId = informaciyaobintegraciisoos.Id
where ZakazchikId = @zakazchikId
{сondition}";

            // Returns only id pairs from oplatapostavki. An ОплатаId linked to several documents
            // gives several rows, which ResultComposer groups by ОплатаId.
            var sqlОплатаЗаПоставки = $@"select                 
    dokumentoboplate.Id as `ОплатаId`,
    oplatapostavki.DokumentOPostavkeId as `ПоставкаId`
from zakupka
{join}
join kontrakt on zakupka.KontraktId = kontrakt.Id
join informaciyaobispolnenii on informaciyaobispolnenii.KontraktId = kontrakt.Id
join dokumentoboplate on dokumentoboplate.InformaciyaObIspolneniiId = informaciyaobispolnenii.Id
join oplatapostavki on oplatapostavki.DokumentObOplateId = dokumentoboplate.Id
where ZakazchikId = @zakazchikId
{сondition}";
            // Reads every etapispolneniyavkontrakte row for the contract of each matching
            // purchase. ResultComposer matches documents to these rows by SID and dates.
            var sqlЭтапы = $@"select                 
etapispolneniyavkontrakte.EndDate as `EndDate`,
etapispolneniyavkontrakte.StartDate as `StartDate`,
etapispolneniyavkontrakte.SID as `SID`,
etapispolneniyavkontrakte.NaimenovanieEtapa as `НаименованиеЭтапа`,
zakupka.Id as `ЗакупкаId`
from zakupka
{join}
join kontrakt on zakupka.KontraktId = kontrakt.Id
join etapispolneniyavkontrakte on etapispolneniyavkontrakte.KontraktId = kontrakt.Id
where ZakazchikId = @zakazchikId
{сondition}";
            // The nested using blocks dispose the transaction before the connection, whether the
            // queries succeed or throw.
            using (var connection = new MySqlConnection(_costsConnectionStringProvider.ConnectionString))
            {
                await connection.OpenAsync();
                using (var transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // Local helper: every query gets the same anonymous parameter object and
                        // the open transaction, and its rows are copied into an ImmutableArray.
                        async Task<System.Collections.Immutable.ImmutableArray<TRow>> coq<TRow>(string sql) => (await connection.QueryAsync<TRow>(sql, new { zakazchikId = заказчикId, year }, transaction)).ToImmutableArray();
                        // The queries are awaited one at a time because all four commands share
                        // one connection, and a connection runs only one command at a time.
                        data.поставкиRows = await coq<ПоставкаRow>(sqlПоставки);
                        data.оплатыRows = await coq<ОплатаRow>(sqlОплаты);
                        data.оплатыЗаПоставкиRows = await coq<ОплатаЗаПоставкуRow>(sqlОплатаЗаПоставки);
                        data.этапыRows = await coq<ЭтапRow>(sqlЭтапы);

                        // Only reads happen here, so Commit just ends the transaction.
                        transaction.Commit();
                    }
                    catch
                    {
                        // A failure in any query rolls the transaction back and rethrows the
                        // original exception through a bare throw. A half-filled data object is
                        // never returned.
                        transaction.Rollback();
                        throw;
                    }
                }
            }

            return data;
        }
    }
}
