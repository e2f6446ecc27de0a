/*
 * Runs the server's jobs end to end. Most tests build domain objects, send them through the
 * client's remote services to the in-process server that the shared fixture hosts, and assert on
 * what comes back. Where no client call fits, a test posts raw HTTP, resolves server services from
 * the fixture's container, or reaches a server type by reflection. All tests in the collection
 * share one fixture, so rows one test writes stay in the server's store for the rest. That is why
 * each test uses its own tax number, user id or name.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using Costs.Domain.ИнтеграцияООС;
using Costs.NetUtils;
using Mirivex.Excel;
using Xunit;

namespace Costs.Tests.Server
{
    /// <summary>
    /// The server's jobs S05-S13 through its HTTP API, each called the way the client's remote services call it,
    /// over the in-process server of <see cref="ServerFixture"/> (its outside-service addresses point at the stand-in).
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class ServerJobsTests
    {
        /// <summary>
        /// Shared across the collection by xUnit, so its HTTP client, container and store outlive a
        /// single test.
        /// </summary>
        private readonly ServerFixture server;

        public ServerJobsTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Adds a customer through the API and returns the local object the API was given, so
        /// callers can attach it to purchases, plans and reports. Each caller passes a distinct tax
        /// number because earlier tests' customers remain in the shared store.
        /// </summary>
        private Заказчик AddCustomer(string инн)
        {
            var заказчик = new Заказчик("ГБУЗ «Больница " + инн + "»") { ИНН = инн, КПП = "770101001" };
            var added = new ЗаказчикRemoteService(server.Http).Add(заказчик, true);
            // The cast exposes ErrorsToString, so a refused add fails the test with the server's
            // validation messages as the assertion text.
            Assert.False(added.IsFail, ((global::Mirivex.Clr.Standard.ValidationResult)added.GetValidationResults()).ErrorsToString());
            return заказчик;
        }

        [Fact]
        public void S05_funding_source_added_through_the_api_reads_back_and_a_second_of_the_same_name_is_refused()
        {
            var service = new ИсточникФинансированияRemoteService(server.Http);
            var источник = new ИсточникФинансирования("Бюджет города (тест)");

            // Adding through the service is expected to give the entity its Id, which the reads
            // below use.
            var added = service.Add(источник, true);

            Assert.False(added.IsFail);
            Assert.Equal("Бюджет города (тест)", service.Get(источник.Id).Наименование);
            Assert.Contains(service.GetAll(), x => x.Id == источник.Id);
            // A new object with the identical name must come back as a failure, so the name is
            // unique within funding sources.
            Assert.True(service.Add(new ИсточникФинансирования("Бюджет города (тест)"), true).IsFail);
        }

        [Fact]
        public void S06_purchase_saved_through_the_api_reads_back_by_its_new_id_and_is_in_the_register()
        {
            // Takes whichever purchase method the server lists first. The test only needs a valid
            // method, not a particular one.
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll().First();
            var service = new ЗакупкаRemoteService(server.Http);
            var закупка = new Закупка(способ, AddCustomer("7714000006"));
            // The registry number is set before saving so the read-back below can show it survived
            // the round trip.
            закупка.SetРеестровыйНомерЗакупки("0773300002026000999");

            var saved = service.Save(закупка, true);

            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            // The saved purchase comes back with a server-assigned positive Id. This test reads it
            // from the save result, not from the local object.
            Assert.True(saved.Закупка.Id > 0);
            Assert.Equal("0773300002026000999", service.Get(saved.Закупка.Id).GetРеестровыйНомерЗакупки());
            // the register's rows (api/purchasesDto/GetAll) list it
            var rows = new ЗакупкаDtoRemoteService(server.Http).GetDtoAll(
                new ЗакупкаDtoFilter { ЗакупкаIds = new System.Collections.Generic.List<int> { saved.Закупка.Id } }, ЗакупкаDtoProperties.All, 2026);
            // The filter narrows the register to this one Id, so other tests' purchases cannot
            // satisfy or hide the check.
            Assert.Contains(rows, x => x.Id == saved.Закупка.Id);
        }

        [Fact]
        public void Payments_analysis_shows_a_terminated_contracts_sum_as_what_was_paid_up_to_the_termination()
        {
            var заказчик = AddCustomer("7714000067");
            // This case needs a specific method, an auction under the 44-FZ law, unlike the
            // first-listed method used elsewhere.
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll()
                .First(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44 && x.ТипРазмещения == global::Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион);
            // Price 200000, fully covered by one specification line of 1000 units at 200 each.
            var контракт = new Costs.Domain.Контракты.Контракт { ЦенаКонтракта = 200000m, ДатаЗаключения = new DateTime(2026, 2, 15), НомерДоговора = "Д-67" };
            контракт.AddСпецификация(new Costs.Domain.Контракты.СпецификацияКонтракта
            {
                Описание = "Бумага офисная А4", ОКПД = "17.12.14.129", КлассификаторКода = КлассификаторКода.ОКПД2,
                ТипОбъектаЗакупки = Costs.Domain.Контракты.ТипОбъектаЗакупки.Товар, Количество = 1000, ЦенаЗаЕдиницу = 200, Сумма = 200000,
            });
            var исполнение = new Costs.Domain.Контракты.ИнформацияОбИсполнении
            {
                Расторжение = new Costs.Domain.Контракты.Расторжение { ДатаРасторженияКонтракта = new DateTime(2026, 4, 1) },
            };
            // The only payment, 150000, is dated before the termination below, so the whole of it
            // counts as paid up to the termination.
            исполнение.ДокументыОбОплате.Add(new Costs.Domain.Контракты.ДокументОбОплате { Дата = new DateTime(2026, 3, 10), ФактическиОплачено = 150000m });
            контракт.AddИнформацияОбИсполнении(исполнение);
            var закупка = new Закупка(способ, заказчик, new ПланированиеЗакупки(new DateTime(2026, 1, 20), new СпецификацияЗакупки()))
            {
                // Planning and conduct stages are set explicitly, with the winner getting the
                // contract, so the purchase carries a contract that the analysis can pick up.
                ExplicitSpecifiedПроведениеЗакупки = new ПроведениеЗакупки(new DateTime(2026, 2, 1), РезультатПроведения.КонтрактБудетЗаключенСПобедителем),
                Контракт = контракт,
            };
            var saved = new ЗакупкаRemoteService(server.Http).Save(закупка, true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());

            // The customer is new to this test, so the analysis for it and the year holds exactly
            // this one contract's row.
            var row = Assert.Single(new АналитикаПоОплатамRemoteService(server.Http).GetAll(заказчик, 2026));

            // Worked case: the contract price of 200000 is replaced by the 150000 actually paid
            // before termination.
            Assert.Equal(150000m, row.СуммаКонтрактаСУчетомРасторжения);
        }

        [Fact]
        public void Smp_report_keeps_its_corrections_and_manual_sums_through_a_save_an_update_and_a_load()
        {
            var service = new ОтчетСМПRemoteService(server.Http);
            var заказчик = AddCustomer("7714000062");
            var отчет = new ОтчетСМП { Заказчик = заказчик, Год = 2026, Settings = new ОтчетСМП.ОтчетСмпSettings
            {
                Стр_2_3 = new ОтчетСМП.ОтчетСмпSettings.РазделCorrection { Added = new System.Collections.Generic.List<int> { 101, 102 } },
                Сумма_5 = 12345.67m,
            } };

            // The first call stores the report. The second goes through the same object after only
            // Excluded changes, so it must update that record rather than add another.
            service.SaveOrUpdate(отчет);
            отчет.Settings.Стр_2_3.Excluded = new System.Collections.Generic.List<int> { 7 };
            service.SaveOrUpdate(отчет);

            var прочитан = service.Get(заказчик, 2026);
            // Matching Ids show the second SaveOrUpdate did not create a second report for the
            // same customer and year.
            Assert.Equal(отчет.Id, прочитан.Id);
            Assert.Equal(new[] { 101, 102 }, прочитан.Settings.Стр_2_3.Added);
            Assert.Equal(new[] { 7 }, прочитан.Settings.Стр_2_3.Excluded);
            Assert.Equal(12345.67m, прочитан.Settings.Сумма_5);
            // Стр_5 was never set, so it must stay null after the round trip rather than come back
            // as an empty correction.
            Assert.Null(прочитан.Settings.Стр_5);
        }

        [Fact]
        public void Drug_calculation_rows_stored_with_whole_number_prices_beside_price_objects_read_back_with_every_price()
        {
            // The converter is looked up by name in the server assembly. GetType with true throws
            // if the type is absent, and the container supplies the instance.
            var converterType = typeof(Costs.Server.CostsService).Assembly.GetType("Costs.Server.BackendServices.НмцкЛп.РасчетНМЦКConverter", true);
            var converter = Unity.UnityContainerExtensions.Resolve(server.Container, converterType);
            // an older row: its first price a bare whole number, its second already a price object
            var stored = "[{\"НаименованиеТРУ\":\"Парацетамол\",\"Цена1\":12,\"Цена2\":{\"Цена\":15.5},\"Количество\":10}]";

            // Reflection calls the public deserializer on the converter with the stored JSON text.
            // The result is cast to the client DTO list it returns.
            var rows = (System.Collections.Generic.IList<Costs.ClientApi.Interfaces.РасчетНмцкЛп.СтрокаРасчетаНМЦКДляЛекарствDto>)
                converterType.GetMethod("DeserializeToНМЦКДляЛекарствRows").Invoke(converter, new object[] { stored });

            var row = Assert.Single(rows);
            Assert.Equal("Парацетамол", row.НаименованиеТРУ);
            // The bare number 12 must become a price object holding 12. The already-wrapped 15.5
            // must keep its value.
            Assert.Equal(12m, row.Цена1?.Цена);
            Assert.Equal(15.5m, row.Цена2?.Цена);
            Assert.Equal(10m, row.Количество);
        }

        [Fact]
        public void S07_plan_schedule_added_through_the_api_reads_back()
        {
            var service = new TenderPlan20RemoteService(server.Http);
            var план = new ПланГрафикЗакупок { Год = 2026, РеестровыйНомер = "202603731000000001", Заказчик = AddCustomer("7714000007") };

            // Add must succeed so that the plan's Id is set for the Get below.
            Assert.False(service.Add(план, true).IsFail);

            var прочитан = service.Get(план.Id);
            Assert.Equal(2026, прочитан.Год);
            Assert.Equal("202603731000000001", прочитан.РеестровыйНомер);
        }

        [Fact]
        public void S08_purchase_projected_for_matching_with_eis_data_keeps_its_notice_payment_plan_sum()
        {
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll().First();
            var закупка = new Закупка(способ, AddCustomer("7714000059"), new ПланированиеЗакупки(new DateTime(2026, 1, 20), new СпецификацияЗакупки()));
            var saved = new ЗакупкаRemoteService(server.Http).Save(закупка, true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            // The server's unit-of-work factory comes from the container, so the test can change a
            // stored value below the API.
            var uowFactory = Unity.UnityContainerExtensions.Resolve<global::Mirivex.Domain.IUnitOfWorkFactory>(server.Container);
            // the notice's payment-plan sum as its cache row holds it
            using (var uow = uowFactory.Create())
            using (var transaction = uow.BeginTransaction(global::Mirivex.Domain.TransactionMode.Inherits))
            {
                // The cache row's payment-plan sum is written straight through the NHibernate
                // session. The commit must happen before the second unit of work opens, or the
                // projection there would not see 1500.
                global::Mirivex.NHibernate.UnitOfWorkExtensions.GetSession(uow).Get<Закупка>(saved.Закупка.Id).ExplicitSpecifiedПланированиеЗакупки.ПланированиеCache.ПланОплатыСумма = 1500m;
                transaction.Commit();
            }

            using (var uow = uowFactory.Create())
            {
                // The filter is limited to this purchase's Id, so exactly one projection is
                // expected. Its sum must be the 1500 taken from the cache row.
                var projection = Assert.Single(Unity.UnityContainerExtensions.Resolve<IЗакупкаRepository>(server.Container)
                    .GetEisProjectionsWithBlankRegnums(uow, new ЗакупкаEisProjectionFilter { ЗакупкаIds = new[] { saved.Закупка.Id } }));

                Assert.Equal(1500m, projection.ПланОплатыСумма);
            }
        }

        [Fact]
        public void S08_customer_card_is_loaded_from_eis_data_by_its_registry_number()
        {
            // The customer card is fetched from EIS data by registry number. The asserted tax
            // number and KPP are whatever that data returns for this number.
            var заказчик = new ЗагрузкаЗаказчикаService(server.Http).SearchByRegNum("07731000000").Result;

            Assert.Equal("7714510320", заказчик.ИНН);
            Assert.Equal("770101001", заказчик.КПП);
        }

        [Fact]
        public void S09_upload_task_written_through_the_api_is_among_the_users_recent_and_unsent_tasks()
        {
            var task = new UploadTask
            {
                UserId = "s09-user",
                RequestDocumentInfo = new AttachedFileInfo("notice.xml", "d41d8cd98f00b204e9800998ecf8427e", 0),
                Created = DateTime.Now,
                Modified = DateTime.Now,
            };

            // what UploadTaskRemoteService.PostToQueue sends once the client's licence check lets it
            var written = server.Http.Post("api/uploadtask/write", task);
            // On failure, the response body becomes the assertion message.
            Assert.True(written.IsSuccessStatusCode, written.Content.ReadAsStringAsync().Result);
            var id = written.GetContent<UploadTask>().Id;

            // The remote service is built with a dummy upload service and a utility service. Only
            // its read calls are used here.
            var service = new UploadTaskRemoteService(server.Http, new DummyUploadService(), new UtilityRemoteService(server.Http),
                new Costs.Infrastructure.NLogLogger("server-tests"));
            Assert.Contains(service.GetRecent("s09-user"), x => x.Id == id);
            // A task written this way has not been sent yet, so it must be listed as unsent and
            // still waiting to run.
            Assert.Contains(service.GetUnsent("s09-user"), x => x.Id == id && x.UploadState == UploadTaskState.WaitToRun);
        }

        [Fact]
        public void S09_upload_task_document_read_through_the_api_comes_back_and_its_stored_file_is_closed()
        {
            var body = System.Text.Encoding.UTF8.GetBytes("<notice>s09 content</notice>");
            // The document body is stored first, and the returned hash is used as the task's file
            // reference. The length matches the body.
            var hash = Unity.UnityContainerExtensions.Resolve<Costs.Server.Core.BackendServices.FileStore.IFileStorageService>(server.Container).WriteFileGetHash(body);
            var task = server.Http.Post("api/uploadtask/write", new UploadTask
            {
                UserId = "s09-content-user",
                RequestDocumentInfo = new AttachedFileInfo("notice.xml", hash, body.Length),
                Created = DateTime.Now,
                Modified = DateTime.Now,
            }).GetContent<UploadTask>();
            var service = new UploadTaskRemoteService(server.Http, new DummyUploadService(), new UtilityRemoteService(server.Http),
                new Costs.Infrastructure.NLogLogger("server-tests"));

            // Reading the request content must return the stored bytes exactly.
            Assert.Equal(body, service.GetContentAsync(task.Id, UploadTaskContentKind.Request).Result);
            // the server's open files (this process's descriptors): none is the stored document any more
            Assert.DoesNotContain(System.IO.Directory.GetFiles("/proc/self/fd").Select(ReadLink), x => x.EndsWith(hash));
        }

        /// <summary>
        /// This declares the libc call used to resolve the /proc/self/fd entries. It ties the check
        /// below to Linux.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "readlink")]
        private static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>
        /// Returns the path a descriptor link points to. readlink returns the byte count without a
        /// terminator, so only that many bytes are decoded. A return of -1 or 0 yields an empty
        /// string, and targets longer than 4096 bytes are cut.
        /// </summary>
        private static string ReadLink(string path)
        {
            var buffer = new byte[4096];
            var length = readlink(path, buffer, buffer.Length);
            return length > 0 ? System.Text.Encoding.UTF8.GetString(buffer, 0, length) : "";
        }

        [Fact]
        public void S10_ktru_position_is_found_by_its_code_through_the_catalogue_service()
        {
            // Looks up one position by its full code. Code and name must both match the
            // catalogue's entry.
            var ктру = new ПоискКТРУRemoteService(server.Http).FindFullКтру("17.12.14.129-00000001");

            Assert.Equal("17.12.14.129-00000001", ктру.Код);
            Assert.Equal("Бумага для офисной техники", ктру.НаименованиеОКПД);
        }

        [Fact]
        public void Ktru_children_of_a_code_are_found_again_once_the_server_has_cached_them()
        {
            var service = new ПоискКТРУRemoteService(server.Http);

            // The same query is made twice: the first call lets the server cache the children, and
            // the second must be answered the same way after that.
            var first = service.FindChildren("17.12.14.129-00000001", false);
            var again = service.FindChildren("17.12.14.129-00000001", false);

            // Both results are sorted before comparing, so the test does not depend on the order
            // the server returns children in.
            Assert.Equal(new[] { "17.12.14.129-00000002", "17.12.14.129-00000003" }, first.Select(x => x.Код).OrderBy(x => x));
            Assert.Equal(new[] { "17.12.14.129-00000002", "17.12.14.129-00000003" }, again.Select(x => x.Код).OrderBy(x => x));
        }

        [Fact]
        public void S11_simple_report_comes_back_as_a_workbook_with_the_given_sheet()
        {
            var отчет = new УпрощенныйОтчет("Отчёт (тест)");
            // Adds a sheet with two columns, a header row and one data row of a text and a
            // decimal.
            var лист = отчет.ДобавитьЛист("Закупки", 2);
            лист.ДобавитьЗаголовок();
            var строка = лист.ДобавитьСтроку();
            строка[0] = "Бумага";
            строка[1] = 1250.5m;

            // The report is serialized on the client and sent as text. The server answers with the
            // workbook's bytes.
            var книга = new УпрощенныйОтчетRemoteService(server.Http).GenerateAsync(new УпрощенныйОтчетSerializer().Serialize(отчет)).Result;

            using (var workbook = NPOI.SS.UserModel.WorkbookFactory.Create(new System.IO.MemoryStream(книга)))
            {
                var sheet = workbook.GetSheet("Закупки");
                Assert.NotNull(sheet);
                // Rows run from 0 to LastRowNum inclusive, and GetRow gives null for rows never
                // created, so those are skipped.
                Assert.Contains(Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null),
                    r => r.Cells.Any(c => c.ToString() == "Бумага"));
            }
        }

        [Fact]
        public void S11_simple_report_sent_by_the_clients_generator_cuts_a_text_longer_than_a_cell_holds()
        {
            var отчет = new УпрощенныйОтчет("Отчёт (тест)");
            var лист = отчет.ДобавитьЛист("Закупки", 2);
            лист.ДобавитьЗаголовок();
            var строка = лист.ДобавитьСтроку();
            строка[0] = "Бумага";
            // 40000 characters is more than an Excel cell holds (32767), so the generator must
            // shorten it.
            строка[1] = new string('а', 40000);
            var output = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "simple-report-" + Guid.NewGuid().ToString("N") + ".xlsx");

            try
            {
                // Goes through the client's generator, which sends the report and writes the
                // resulting workbook to the given path.
                new Costs.Presentation.Отчеты.УпрощенныйОтчетRemoteGeneratorService(new УпрощенныйОтчетRemoteService(server.Http)).Generate(output, отчет);

                using (var workbook = NPOI.SS.UserModel.WorkbookFactory.Create(output))
                {
                    var cell = Enumerable.Range(0, workbook.GetSheet("Закупки").LastRowNum + 1).Select(workbook.GetSheet("Закупки").GetRow)
                        .Where(r => r != null).SelectMany(r => r.Cells).Single(c => c.ToString().StartsWith("ааа"));
                    // Worked case: 32764 letters plus "..." make 32767 characters, the most a cell
                    // can hold.
                    Assert.Equal(new string('а', 32764) + "...", cell.StringCellValue);
                }
            }
            finally
            {
                // Removes the temporary workbook whether or not the assertions passed.
                System.IO.File.Delete(output);
            }
        }

        [Fact]
        public void S12_web_frame_script_is_served_and_its_page_is_refused_without_a_licence()
        {
            // The script is fetched anonymously and must come back as non-empty JavaScript.
            var script = server.Http.GetAsync("eed/app.js?view=1").Result;
            Assert.Equal(HttpStatusCode.OK, script.StatusCode);
            Assert.Equal("application/javascript", script.Content.Headers.ContentType.MediaType);
            Assert.False(string.IsNullOrWhiteSpace(script.Content.ReadAsStringAsync().Result));

            // the page carries the licence's user id into its sign-in address: a fresh install has none
            Assert.False(server.Http.GetAsync("eed?view=1").Result.IsSuccessStatusCode);
        }

        [Fact]
        public void S13_file_storage_cleaning_task_deletes_upload_tasks_older_than_100_days_and_keeps_new_ones()
        {
            // Each task is written with both Created and Modified set to the given time, so the
            // cleaning task sees it as that old.
            UploadTask Write(DateTime created) => server.Http.Post("api/uploadtask/write", new UploadTask
            {
                UserId = "s13-user",
                RequestDocumentInfo = new AttachedFileInfo("notice.xml", "d41d8cd98f00b204e9800998ecf8427e", 0),
                Created = created,
                Modified = created,
            }).GetContent<UploadTask>();
            // One task is 150 days old and one is current, on either side of the cut-off named by
            // the test.
            var old = Write(DateTime.Now.AddDays(-150));
            var fresh = Write(DateTime.Now);

            // The cleaning task is found by its full type name, resolved from the container and
            // run once through its public DoWork, rather than waiting for a schedule.
            var taskType = typeof(Costs.Server.CostsService).Assembly.GetType("FileStorageCleaningTask", true);
            taskType.GetMethod("DoWork").Invoke(Unity.UnityContainerExtensions.Resolve(server.Container, taskType), null);

            var recent = new UploadTaskRemoteService(server.Http, new DummyUploadService(), new UtilityRemoteService(server.Http),
                new Costs.Infrastructure.NLogLogger("server-tests")).GetRecent("s13-user");
            // After cleaning, only the old task must be gone from the user's recent list.
            Assert.DoesNotContain(recent, x => x.Id == old.Id);
            Assert.Contains(recent, x => x.Id == fresh.Id);
        }
    }
}
