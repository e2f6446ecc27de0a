/*
 * Imports supplier and performance data for contracts registered under 223-FZ for one job. The
 * entry method retrieves integration credentials for the customer into a shared field, then runs
 * the supplier step and the performance step in that order, and both steps read that field. Each
 * step handles contracts one at a time, merges what it fetches into the job and collects
 * per-contract error entries. It stops after more than ten failures, records the errors against
 * the job, and then saves through its own import service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain;

namespace Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис
{
    public class Import223LkService
    {
        private IЗагрузкаИсполнения223Service исполнения223Service;
        private IЗагрузкаПоставщиков223Service загрузкаПоставщиков223Service;
        private IIntegrationCredentialsUiRetriever integrationCredentialsUiRetriever;
        private readonly IЗагрузкаЗакупокИзЕисService загрузкаЗакупокИзЕисService;
        /// <summary>
        /// Overwritten on every ProcessContract223Import call, so both import steps of that call
        /// use the credentials retrieved for its customer.
        /// </summary>
        private IntegrationCredentials intCredentials;
        private IObjectLoggingService _objectLoggingService;

        /// <summary>
        /// The per-contract message recorded when a performance fetch or merge throws; the next
        /// constant plays the same role for the supplier step.
        /// </summary>
        private const string Исполнение223ImportErrorMessage = "Не удалось загрузить сведения об исполнении контракта. Убедитесь в правильности логина/пароля или обратитесь в тех. поддержку.";
        private const string Поставщик223ImportErrorMessage = "Не удалось загрузить сведения о поставщике контракта. Убедитесь в правильности логина/пароля или обратитесь в тех. поддержку.";

        public Import223LkService(
            IЗагрузкаИсполнения223Service исполнения223Service,
            IЗагрузкаПоставщиков223Service загрузкаПоставщиков223Service,
            IIntegrationCredentialsUiRetriever integrationCredentialsUiRetriever,
            IЗагрузкаЗакупокИзЕисService загрузкаЗакупокИзЕисService,
            IObjectLoggingService objectLoggingService)
        {
            this.исполнения223Service = исполнения223Service;
            this.загрузкаПоставщиков223Service = загрузкаПоставщиков223Service;
            this.integrationCredentialsUiRetriever = integrationCredentialsUiRetriever;
            this.загрузкаЗакупокИзЕисService = загрузкаЗакупокИзЕисService;

            this._objectLoggingService = objectLoggingService;
        }

        /// <summary>
        /// Returns false only when credentials cannot be retrieved, and then nothing is imported.
        /// Per-contract failures in either step are recorded as import errors on the job, and the
        /// result is still true.
        /// </summary>
        public async Task<bool> ProcessContract223Import(string jobId, List<string> contractRegNums, Заказчик заказчик)
        {
            try
            {
                RetrieveIntegrationCredentialsFor(заказчик);
            }
            catch (IntegrationCredentialsUiRetrieverException)
            {
                return false;
            }

            // The supplier step runs before the performance step. Any exception from a save call
            // at the end of a step reaches the caller.
            await ProcessContractSupplier223(jobId, contractRegNums);
            await ProcessContractPerformance223(jobId, contractRegNums);
            return true;
        }

        private IntegrationCredentials RetrieveIntegrationCredentialsFor(Заказчик заказчик)
        {
            // The credentials are retrieved for the given customer on every call and stored
            // in the field that both import steps read.
            return intCredentials = integrationCredentialsUiRetriever.RetrieveIntegrationCredentialsFor(заказчик);
        }

        private async Task ProcessContractSupplier223(string jobId, List<string> contractRegNums)
        {
            _objectLoggingService.Log("Начато выполнение Import223LkService.ProcessContractSupplier223, загрузкаПоставщиков223Service: {0}, commit: {1}", загрузкаПоставщиков223Service.GetType().Name, "9420f1");
            try
            {
                // If this lookup throws, the outer catch below records the supplier error for
                // every requested reg number.
                var regNumsAndGuids = await загрузкаПоставщиков223Service.GetContract223Guids(contractRegNums);

                var importErrors = new List<ImportКонтракта223ErrorInfo>();
                var errorIterationCount = 0;
                // Loops over the requested numbers, not the lookup result, so a number with no
                // lookup entry still counts as a failure.
                foreach (var contractRegNum in contractRegNums)
                {
                    try
                    {
                        // Matching uses ordinal string equality. If the lookup holds the same reg
                        // number more than once, only the first entry is used.
                        var contract223Ids = regNumsAndGuids.FirstOrDefault(x => string.Equals(contractRegNum, x.RegNum));
                        if (contract223Ids == null) {
                            // A plain exception makes the missing entry go through the same
                            // counting and error path as a failed fetch.
                            throw new Exception();
                        }

                        var xml = загрузкаПоставщиков223Service.GetКонтракт(
                            intCredentials.ЗаказчикCredentials.Credentials223Fz,
                            intCredentials.Certificate,
                            contract223Ids.Guid,
                            contractRegNum);

                        await загрузкаЗакупокИзЕисService.MergeContractSupplierInfo(jobId, contract223Ids.RegNum, xml);
                    }
                    catch (Exception ex)
                    {
                        _objectLoggingService.LogStringObject("Исключение при выполнении Import223LkService.ProcessContractSupplier223", ex.ToString());
                        errorIterationCount++;
                        // Example: with 12 contracts that all fail, the first 10 each add a
                        // per-contract entry. The 11th raises the count to 11 and adds one entry
                        // with no reg number, and the 12th is never tried, which leaves 11
                        // entries.
                        if (errorIterationCount > 10) {
                            importErrors.Add(new ImportКонтракта223ErrorInfo { Message = "Слишком много ошибок при интеграции с ЛК по 223ФЗ. Загрузка прервана"});
                            break;
                        }
                        importErrors.Add(new ImportКонтракта223ErrorInfo {ContractRegNum = contractRegNum, Message = Поставщик223ImportErrorMessage});
                    }
                }

                // Only the errors collected before any break are sent, in a single call.
                if (importErrors.Any())
                {
                    await загрузкаЗакупокИзЕисService.AddImportErrors(jobId, importErrors);
                }
            }
            catch (Exception ex)
            {
                // Also catches a failing AddImportErrors above. In that case every requested
                // number is recorded again with the supplier message.
                _objectLoggingService.LogStringObject("Исключение при выполнении Import223LkService.ProcessContractSupplier223", ex.ToString());
                await загрузкаЗакупокИзЕисService.AddImportErrors(jobId, contractRegNums.Select(x => new ImportКонтракта223ErrorInfo { ContractRegNum = x, Message = Поставщик223ImportErrorMessage }).ToList());
            }
            
            // Runs whether the step succeeded or failed.
            await загрузкаПоставщиков223Service.SaveContracts223();
        }

        private async Task ProcessContractPerformance223(string jobId, List<string> contractRegNums)
        {
            _objectLoggingService.Log("Начато выполнение Import223LkService.ProcessContractPerformance223, загрузкаПоставщиков223Service: {0}, commit: {1}", загрузкаПоставщиков223Service.GetType().Name, "9420f1");
            try
            {
                // Unlike the supplier step, the loop runs over this result. A requested number
                // missing from it is neither merged nor reported.
                var регНомераИGuidы = исполнения223Service.GetИсполнение223Guids(contractRegNums);

                var importErrors = new List<ImportКонтракта223ErrorInfo>();
                var errorIterationCount = 0;
                foreach (var contractPerformanceIdInfo in регНомераИGuidы)
                {
                    try
                    {
                        var исполнения223Extraction = исполнения223Service
                            .GetИсполнения(intCredentials.ЗаказчикCredentials.Credentials223Fz,
                                intCredentials.Certificate,
                                contractPerformanceIdInfo.RegNum,
                                contractPerformanceIdInfo.Guids);
                        // The extraction can carry its own error entry. It is recorded, but the
                        // active documents are still merged, and it does not count toward the
                        // failure limit.
                        var importContract223ErrorInfo = исполнения223Extraction.ToImportКонтракта223ErrorInfo();
                        if (importContract223ErrorInfo != null) {
                            importErrors.Add(importContract223ErrorInfo);
                        }

                        await загрузкаЗакупокИзЕисService.MergeContractPerformanceInfo(jobId, contractPerformanceIdInfo.RegNum,
                            исполнения223Extraction.ActiveDocs);
                    }
                    catch (Exception ex)
                    {
                        _objectLoggingService.LogStringObject("Исключение при выполнении Import223LkService.ProcessContractPerformance223", ex.ToString());
                        errorIterationCount++;
                        // Same limit as the supplier step: the eleventh exception adds the abort
                        // entry and ends the loop.
                        if (errorIterationCount > 10) {
                            importErrors.Add(new ImportКонтракта223ErrorInfo { Message = "Слишком много ошибок при интеграции с ЛК по 223ФЗ. Загрузка прервана"});
                            break;
                        }
                        importErrors.Add(new ImportКонтракта223ErrorInfo {ContractRegNum = contractPerformanceIdInfo.RegNum, Message = Исполнение223ImportErrorMessage});
                    }
                }

                if (importErrors.Any())
                {
                    await загрузкаЗакупокИзЕисService.AddImportErrors(jobId, importErrors);
                }
            }
            catch (Exception ex)
            {
                _objectLoggingService.LogStringObject("Исключение при выполнении Import223LkService.ProcessContractPerformance223", ex.ToString());
                // Every requested reg number is reported, including those never returned by the
                // lookup.
                await загрузкаЗакупокИзЕисService.AddImportErrors(jobId, contractRegNums.Select(x => new ImportКонтракта223ErrorInfo { ContractRegNum = x, Message = Исполнение223ImportErrorMessage }).ToList());
            }
            // Runs even after the outer catch, so any performance data merged before a failure is
            // still saved.
            await исполнения223Service.SaveContractPerformances223();
        }
    }
}
