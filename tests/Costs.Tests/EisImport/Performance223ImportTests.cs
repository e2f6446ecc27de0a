/*
 * Runs a 223-FZ performance document through three paths. First, Исполнения223Merger merges it
 * straight into a purchase. Second, the parser, wrapper creator and ContractProcedure223Reader
 * chain checks the document's customer. Third, Import223LkService fetches contracts through one
 * fake that fills all five services it is built with. The purchase helper matches the document's
 * customer ИНН and contract number unless a test changes them. Tests vary the document by string
 * replacement.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Linq;
using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ИнтеграцияООС;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.PerformanceContract;
using Costs.Eis.ContractsAndNotifications.FZ223Merge;
using Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using Costs.Server.Services.Imports;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.EisImport
{
    /// <summary>
    /// S08: a 223-FZ contract-performance document from the EIS, read by the 223 readers and merged
    /// into the purchase the server already holds.
    /// </summary>
    public class Performance223ImportTests
    {
        /// <summary>
        /// The customer ИНН and contractRegNumber here are what Purchase supplies by default.
        /// registrationNumber and version 2 are the values the first test reads back.
        /// </summary>
        private const string PerformanceXml =
            "<performanceContract xmlns=\"http://zakupki.gov.ru/223fz/contract/1\">" +
            "<header xmlns=\"http://zakupki.gov.ru/223fz/types/1\"><guid>aaaaaaaa-2222-3333-4444-555555555555</guid><createDateTime>2024-03-05T10:00:00</createDateTime></header>" +
            "<body><item><guid xmlns=\"http://zakupki.gov.ru/223fz/types/1\">bbbbbbbb-2222-3333-4444-555555555555</guid>" +
            "<performanceContractData>" +
            "<guid>11111111-2222-3333-4444-555555555555</guid><registrationNumber>58000000001000001</registrationNumber>" +
            "<createDateTime>2024-03-05T10:00:00</createDateTime>" +
            "<customer><mainInfo xmlns=\"http://zakupki.gov.ru/223fz/types/1\"><inn>5800000001</inn><kpp>580001001</kpp></mainInfo></customer>" +
            "<version>2</version><contractRegNumber>58000000001240000010000</contractRegNumber>" +
            "</performanceContractData></item></body></performanceContract>";

        /// <summary>
        /// Only the customer ИНН varies. The method is always 223-FZ, and the contract registry
        /// number matches the document unless a test overwrites it.
        /// </summary>
        private static Закупка Purchase(string инн) => new Закупка
        {
            Заказчик = new Заказчик { ИНН = инн },
            СпособЗакупки = new СпособЗакупки { Закон = Закон.ФЗ_223 },
            Контракт = new Контракт { РеестровыйНомерКонтракта = "58000000001240000010000" },
        };

        [Fact]
        public void Import_Performance223_MergedIntoThePurchasesContract()
        {
            var закупка = Purchase("5800000001");

            // The purchase starts with no performance entries. Exactly one entry is expected,
            // carrying the document's registration number and version.
            new Исполнения223Merger().Merge(закупка, new List<XDocument> { XDocument.Parse(PerformanceXml) });

            var исполнение = Assert.Single(закупка.Контракт.ИнформацияОбИсполнении);
            Assert.Equal("58000000001000001", исполнение.РеестровыйНомерСведений);
            Assert.Equal(2, исполнение.НомерРедакции);
        }

        [Fact]
        public void Import_Performance223_WithoutRegistrationNumberBecomesANewEntry()
        {
            var закупка = Purchase("5800000001");
            // An existing entry with no registration number and edition 5.
            закупка.Контракт.ИнформацияОбИсполнении = new List<ИнформацияОбИсполнении> { new ИнформацияОбИсполнении { НомерРедакции = 5 } };
            // With the element removed, the loaded entry has no number either. The two are
            // expected side by side, 2 entries in all, rather than merged.
            var xml = PerformanceXml.Replace("<registrationNumber>58000000001000001</registrationNumber>", "");

            new Исполнения223Merger().Merge(закупка, new List<XDocument> { XDocument.Parse(xml) });

            Assert.Equal(2, закупка.Контракт.ИнформацияОбИсполнении.Count);
            Assert.Contains(закупка.Контракт.ИнформацияОбИсполнении, x => x.НомерРедакции == 2);
        }

        [Fact]
        public void Import_Performance223_DeliveryDocumentWithoutContractPositionIsImported()
        {
            var закупка = Purchase("5800000001");
            // Adds one position whose delivery document has an empty code element. Its number "15"
            // is still expected to be imported.
            var xml = PerformanceXml.Replace("</performanceContractData>",
                "<positions><position><ordinal>1</ordinal><docs><doc><ordinal>1</ordinal><code/><name>Товарная накладная</name>" +
                "<number>15</number><qty>3</qty></doc></docs></position></positions></performanceContractData>");

            new Исполнения223Merger().Merge(закупка, new List<XDocument> { XDocument.Parse(xml) });

            var исполнение = Assert.Single(закупка.Контракт.ИнформацияОбИсполнении);
            var документ = Assert.Single(исполнение.ДокументыОПоставке);
            Assert.Equal("15", документ.НомерДокумента);
        }

        [Fact]
        public void Import_Performance223_OtherCustomersDocumentIsRefused()
        {
            var закупка = Purchase("7700000002");
            // Both the ИНН and the contract number now differ from those in the document.
            закупка.Контракт.РеестровыйНомерКонтракта = "77000000002240000020000";
            var (parsed, info) = new FZ223PerformanceContractParser().ParseDocument(XDocument.Parse(PerformanceXml), null);
            var wrappers = new FZ223PerformanceContractWrapperCreator().CreateWrappers(parsed, info).ToList();

            // The reader is expected to return an error mentioning another ИНН and to add no
            // performance entry. The ?? at the end covers a list that was never created.
            var result = new ContractProcedure223Reader().ReadContractProcedures(закупка, wrappers);

            Assert.True(result.HasErrors());
            Assert.Contains("другого ИНН", string.Join(" ", result.Errors.Select(x => x.Message)));
            Assert.Empty(закупка.Контракт.ИнформацияОбИсполнении ?? new List<ИнформацияОбИсполнении>());
        }

        [Fact]
        public async Task Import_FromLk223_EachCustomersContractsAreFetchedWithItsOwnLogin()
        {
            var lk = new FakeLk();
            // One fake fills all five constructor arguments, so every call the service makes lands
            // in the same object.
            var service = new Import223LkService(lk, lk, lk, lk, lk);

            // Two imports run for different customers. LoginsUsed must list the logins in this
            // order, one per fetched contract.
            await service.ProcessContract223Import("job1", new List<string> { "1" }, new Заказчик { ИНН = "5800000001" });
            await service.ProcessContract223Import("job2", new List<string> { "2" }, new Заказчик { ИНН = "7700000002" });

            Assert.Equal(new[] { "5800000001", "7700000002" }, lk.LoginsUsed);
        }

        private class FakeLk : IЗагрузкаИсполнения223Service, IЗагрузкаПоставщиков223Service, IIntegrationCredentialsUiRetriever,
            IЗагрузкаЗакупокИзЕисService, IObjectLoggingService
        {
            public readonly List<string> LoginsUsed = new List<string>();

            /// <summary>
            /// The login is the customer's ИНН, so each login recorded in GetКонтракт shows which
            /// customer's credentials were used.
            /// </summary>
            public IntegrationCredentials RetrieveIntegrationCredentialsFor(Заказчик заказчик) => new IntegrationCredentials
            {
                ЗаказчикCredentials = new ЗаказчикCredentials { Credentials223Fz = new OosCredentials { Login = заказчик.ИНН } }
            };

            /// <summary>
            /// Records the login it was called with and returns an empty document.
            /// </summary>
            public XDocument GetКонтракт(OosCredentials credentials, X509Certificate2 cert, string contractGuid, string contractRegNum)
            {
                LoginsUsed.Add(credentials.Login);
                return new XDocument();
            }

            /// <summary>
            /// Each registry number doubles as its own guid.
            /// </summary>
            public Task<List<Contract223Ids>> GetContract223Guids(List<string> contractRegNums) =>
                Task.FromResult(contractRegNums.Select(x => new Contract223Ids { RegNum = x, Guid = x }).ToList());

            /// <summary>
            /// The members from here on return empty lists, null or completed tasks and record
            /// nothing.
            /// </summary>
            public List<ContractPerformance223Ids> GetИсполнение223Guids(List<string> contractRegNum) => new List<ContractPerformance223Ids>();
            public ContractPerformance223ExtractionResult GetИсполнения(OosCredentials credentials, X509Certificate2 cert, string contractRegNum, List<string> contractPerformanceGuids) => null;
            public Task SaveContracts223() => Task.CompletedTask;
            public Task SaveContractPerformances223() => Task.CompletedTask;
            public Task MergeContractSupplierInfo(string jobId, string contractRegNum, XDocument контракт) => Task.CompletedTask;
            public Task MergeContractPerformanceInfo(string jobId, string contractRegNum, List<XDocument> исполнения) => Task.CompletedTask;
            public Task AddImportErrors(string jobId, List<ImportКонтракта223ErrorInfo> errorInfos) => Task.CompletedTask;
            public void Warmup() { }
            public ПоискЗакупокResult StartЗакупкаSearch(ЗакупкаSearchParams filter) => null;
            public Task DiscardAsync(string jobId) => Task.CompletedTask;
            public void Discard(string jobId) { }
            public Task<ПоискЗакупокResult> GetSearchResultAsync(string jobId) => null;
            public ЗагрузкаЗакупокJobReport StartЗакупкаLoad(ЗакупкаLoadParams pars) => null;
            public Task<ЗагрузкаЗакупокJobReport> GetLoadResultAsync(string jobId) => null;
            public void InitDataFromLogsExtractor() { }
            public global::Mirivex.Helpers.IDataFromLogsExtractor DataFromLogsExtractor => null;
            public void LogJsonObject<T>(string message, T objectToJson, params object[] args) { }
            public void LogZipObject<T>(string message, T objectToJson, params object[] args) { }
            public void LogStringObject(string message, string objectToLog, params object[] args) { }
            public void Log(string message, params object[] args) { }
        }
    }
}
