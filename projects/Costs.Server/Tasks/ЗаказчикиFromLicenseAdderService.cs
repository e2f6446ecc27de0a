/*
 * Makes sure every customer in the license's list of allowed customers exists in the database. The
 * check runs only when the license limits work to that list. Entries with no matching ИНН and КПП
 * pair in the database are collected without duplicates. Each one gets a name and details from an
 * external lookup. All of them are validated and added in one fast transaction, and the commit
 * happens only if every add succeeds.
 */
using System.Collections.Generic;
using System.Linq;

using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Validators;
using Costs.Eis.Scheme;
using Costs.Licensing;
using Costs.Server.Core;
using Costs.Server.Core.BackendServices;
using Costs.Server.Licensing;

using Mirivex.Clr;
using Mirivex.Domain;


namespace Costs.Server.Tasks
{
    // Цель: при ограничении по списку разрешенных заказчиков, добавлять в базу недостающих (из лицензии)
    public class ЗаказчикиFromLicenseAdderService
    {
        public ЗаказчикиFromLicenseAdderService(
            ILog logger,
            IЗаказчикRepository заказчикRepository,
            IUnitOfWorkFactory uowFactory,
            ILicenseGuardService licenseGuardService,
            IЗагрузкаЗаказчикаService загрузкаЗаказчикаService)
        {
            this.logger = logger;
            this.заказчикRepository = заказчикRepository;
            this.uowFactory = uowFactory;
            _licenseGuardService = licenseGuardService;
            _загрузкаЗаказчикаService = загрузкаЗаказчикаService;
        }

        IЗаказчикRepository заказчикRepository;
        IUnitOfWorkFactory uowFactory;

        private readonly ILicenseGuardService _licenseGuardService;
        private readonly IЗагрузкаЗаказчикаService _загрузкаЗаказчикаService;

        protected readonly ILog logger;

        public void DoWork()
        {
            // The guard's LicenseInfo and License are used without null checks, so both must be
            // set.
            Guard licenseGuard = _licenseGuardService.GetGuard();

            if (licenseGuard.LicenseInfo.License.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled)
            {
                List<InnKppPair> заказчикiВЛицензии = licenseGuard.LicenseInfo.License.СписокРазрешенныхЗаказчиков;
                ДобавитьНедостающихЗаказчиков(заказчикiВЛицензии);
            }
        }

        /// <summary>
        /// Returns true when there is nothing to add or when all adds are committed. It returns
        /// false when an add fails or EntityIsOldException is thrown. DoWork ignores the result.
        /// </summary>
        private bool ДобавитьНедостающихЗаказчиков(List<InnKppPair> заказчикiВЛицензии)
        {
            if (заказчикiВЛицензии == null || заказчикiВЛицензии.Count == 0)
                return true;

            using (var uow = uowFactory.Create())
            {
                var заказчикi = заказчикRepository.GetAll(uow);

                List<InnKppPair> заказчикiДляДобавления = new List<InnKppPair>();

                // For example, a license list [A/1, B/2, B/2] with only A/1 in the database gives
                // [B/2]: one entry is already stored and the repeat is skipped.
                foreach (var заказчикВЛицензии in заказчикiВЛицензии)
                {
                    bool найден = заказчикi.Any(x => x.ИНН == заказчикВЛицензии.Inn && x.КПП == заказчикВЛицензии.Kpp);
                    if (!найден)
                    {
                        bool велЗапрос = заказчикiДляДобавления.Any(x => x.Inn == заказчикВЛицензии.Inn && x.Kpp == заказчикВЛицензии.Kpp);
                        if (!велЗапрос)
                            заказчикiДляДобавления.Add(заказчикВЛицензии);
                    }
                }
                if (заказчикiДляДобавления.Count == 0)
                    return true;

                try
                {
                    var validator = new ЗаказчикValidator(заказчикRepository);

                    EntityRepositoryWrapper<Заказчик> addService = new EntityRepositoryWrapper<Заказчик>(заказчикRepository, validator);

                    // The external lookup runs for each customer before the transaction opens. A
                    // null result leaves a customer with only ИНН, КПП and the name.
                    var заказчикiДляДобавленияDb = заказчикiДляДобавления.Select(x =>
                    {
                        // The name joins the two codes with a space: Inn "123" and Kpp "456" give
                        // "123 456".
                        var заказчик = new Заказчик(x.Inn + " " + x.Kpp)
                        {
                            ИНН = x.Inn,
                            КПП = x.Kpp,
                        };
                        var заказчикInfo = _загрузкаЗаказчикаService.SearchByInnAndKpp(x.Inn, x.Kpp);
                        if (заказчикInfo != null)
                            заказчик.FillFrom(заказчикInfo.Заказчик);
                        return заказчик;
                    }).ToList();

                    // The whole batch goes into one transaction.
                    using (var transaction = uow.BeginTransaction(TransactionMode.Fast))
                    {
                        foreach (var заказчикДляДобавления in заказчикiДляДобавленияDb)
                        {
                            var result = addService.Add(uow, заказчикДляДобавления, false);
                            // The first failed add logs the validation warnings and errors and
                            // returns before Commit is reached, so none of the batch is committed.
                            if (result.IsFail)
                            {
                                logger.Error("Не удалось добавить заказчиков из лицензии. Инн:{0}, кпп{1}, Warnings:{2}, Errors:{3}", заказчикДляДобавления.ИНН, заказчикДляДобавления.КПП, result.GetValidationResult().WarningsToString(), result.GetValidationResult().ErrorsToString());
                                return false;
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch (EntityIsOldException)
                {
                    logger.Error("Не удалось добавить заказчиков из лицензии. Entity is old");
                    return false;
                }
            }

            return true;
        }


    }
}
