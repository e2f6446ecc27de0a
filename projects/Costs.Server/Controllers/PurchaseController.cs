/*
 * HTTP API for Закупка records: read, filter, validate, delete with a dependency listing, add and
 * update. Get serializes a purchase after EnrichЛп has filled in drug data from an external
 * directory. Post and Put check whether the entity is new, then share Save. Save checks rights,
 * runs PrepareForSaving and then the validator. It stores the purchase either through the import
 * adapter or through the repository plus a payment-details fill. AfterSaving registers the
 * contract's suppliers and clears the notifications cache. Some steps use the base class's uow
 * through BeginTransaction, while others open their own units from uowFactory.
 */
using Costs.Domain;
using Costs.Domain.Security;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Server.BackendServices;
using Costs.Server.Controllers.Adapters;
using Costs.Server.Security;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ServerInteraction;
using Costs.NetUtils;
using Costs.Server.Уведомления;
using Mirivex.Clr.Standard;
using Costs.Domain.СообщенияВалидации;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/purchase")]
    public sealed class PurchaseController: UowControllerBase
    {
        private readonly INotificationsManager _notificationsManager;
        private readonly IRepository<Поставщик> _repositoryПоставщик;
        private readonly ИзвещенияИКонтрактыImportRepositoryAdapter _извещенияИКонтрактыImportRepositoryAdapter;
        private readonly ICostsSecurityManager _costsSecurityManager;
        private readonly IЗакупкаRepository _закупкаRepository;
        private readonly ILog _log;
        private readonly ПостановленияValidators.Standard.ЗакупкаValidator _закупкаValidator;
        private readonly IПлатежныеРеквизитыЗаказчикаFillService _платежныеРеквизитыЗаказчикаFillService;
        private readonly IЛекарственныйПрепаратExternalService _лекарственныйПрепаратExternalService;

        public PurchaseController(
            INotificationsManager notificationsManager,
            IUnitOfWorkFactory uowFactory,
            IЗакупкаRepository закупкаRepository, 
            ICostsSecurityManager costsSecurityManager,
            IRepository<Поставщик> repositoryПоставщик,
            ILog log, 
            ИзвещенияИКонтрактыImportRepositoryAdapter извещенияИКонтрактыImportRepositoryAdapter,
            ПостановленияValidators.Standard.ЗакупкаValidator закупкаValidator, 
            IПлатежныеРеквизитыЗаказчикаFillService платежныеРеквизитыЗаказчикаFillService,
            IЛекарственныйПрепаратExternalService лекарственныйПрепаратExternalService)
            : base(uowFactory)
        {
            _costsSecurityManager = costsSecurityManager;
            _notificationsManager = notificationsManager;
            _repositoryПоставщик = repositoryПоставщик;
            _закупкаRepository = закупкаRepository;
            _извещенияИКонтрактыImportRepositoryAdapter = извещенияИКонтрактыImportRepositoryAdapter;
            _log = log;
            _закупкаValidator = закупкаValidator;
            _платежныеРеквизитыЗаказчикаFillService = платежныеРеквизитыЗаказчикаFillService;
            _лекарственныйПрепаратExternalService = лекарственныйПрепаратExternalService;
        }

        // GET api/purchase/get
        [HttpGet]
        [Route("get")]
        public string Get(int id)
        {
            // The purchase is enriched before serialization, so the returned JSON carries the
            // directory data; both steps run while the read-only transaction is still open.
            string r;
            using (BeginTransaction(TransactionMode.ReadOnly))
            {
                var z = _закупкаRepository.Get(uow, id);
                EnrichЛп(z);
                r = CostsJsonSerializer.Serialize(z);
            }
            return r;
        }


        /// <summary>
        /// Acts only when the contract reports that it contains drugs. It selects drugs loaded from
        /// the EIS directory whose FinalPackagingQuantity is 0 and fetches their exact revisions in
        /// one external call. Each drug is then copied from the first revision whose two external
        /// codes match. Any exception is logged and swallowed, so Get still returns the purchase,
        /// possibly unenriched.
        /// </summary>
        private void EnrichЛп(Закупка z)
        {
            try
            {
                // A null purchase, a null contract or a false answer from GetСодержитЛП all end
                // the method without calling the external service.
                if (!(z?.Контракт?.GetСодержитЛП() ?? false))
                {
                    return;
                }
                
                var лп = z.Контракт.Спецификации
                    .SelectMany(x => x.ЛекарственныеПрепараты)
                    .Where(x => x != null && x.ЗагруженоИзСправочникаЕИС && x.FinalPackagingQuantity == 0)
                    .ToArray();

                // When no drug qualifies, the external call is skipped entirely.
                if (лп.Length == 0)
                {
                    return;
                }

                // Distinct uses the key type's equality, so drugs that share a key are requested
                // once; for example, three qualifying drugs of which two share a key produce two
                // keys.
                var ключиЛп = лп
                    .Select(x => ЛекарственныйПрепаратKey.FromЛекарственныйПрепарат(x))
                    .Distinct()
                    .ToList();

                var справочникиЛп = _лекарственныйПрепаратExternalService.GetExactRevision(ключиЛп);

                // Обогащение;
                foreach (var лп1 in лп)
                {
                    // Matching needs both ВнешнийКодМНН and ВнешнийКодТН to be equal. A drug with
                    // no match keeps its current values.
                    var справочникЛп = справочникиЛп
                        .FirstOrDefault(x =>
                            x.ВнешнийКодМНН == лп1.ВнешнийКодМНН && x.ВнешнийКодТН == лп1.ВнешнийКодТН);
                    if (справочникЛп != null)
                    {
                        var справочникФ = new ЛекарственныйПрепарат4Контракт(справочникЛп);
                        лп1.AssignFrom(справочникФ);
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error($"{nameof(EnrichЛп)}: {{0}}", e);
            }
        }
        
        // DELETE: api/purchase/delete
        [HttpDelete]
        [Route("delete")]
        public ValidationResult Delete(int id)
        {
            // Rights are checked against the stored purchase's Заказчик.
            // EntityHaveDependenciesException becomes an error result that carries its message,
            // while other exceptions propagate. The cache is cleared only after a successful
            // commit.
            try
            {
                using (var tr = BeginTransaction())
                {
                    var закупка = _закупкаRepository.Get(uow, id);
                    CheckUpdateRights(id, закупка?.Заказчик);
                    _закупкаRepository.Delete(uow, id);
                    tr.Commit();
                }
            }
            catch (EntityHaveDependenciesException e)
            {
                _log.Error(e.ToString());
                return ValidationResult.Error(e.Message);
            }

            _notificationsManager.ClearCache();
            return ValidationResult.Ok;    
        }

        // GET: api/purchase/dependencies?Id=5
        [HttpGet]
        [Route("dependencies")]
        public IList<DependencyChain> GetDependencies(int id)
        {
            // The dependency chains are copied into a list before the read-only transaction ends.
            using (var tr = BeginTransaction(TransactionMode.ReadOnly))
            {
                var purchase = _закупкаRepository.Get(uow, id);
                var result = _закупкаRepository.GetDependencies(uow, purchase).ToList();
                tr.Commit();
                return result;
            }
        }

        [HttpPost]
        [Route("costs-validate")]
        public CostsValidationResults CostsValidate(Закупка закупка)
        {
            // Validation only, in a fresh unit of work with no explicit transaction; nothing is
            // saved.
            using (var uow = uowFactory.Create())
            {
                return _закупкаValidator.Validate(закупка, uow);
            }
        }

        // POST api/purchase/filter
        [HttpPost]
        [Route("filter")]
        public IList<Закупка> Filter([FromBody] PurchasesFilter filter)
        {
            using (BeginTransaction(TransactionMode.ReadOnly))
            {
                // The client filter is converted to the repository's filter type, and results are
                // copied into a list inside the transaction.
                return _закупкаRepository.GetAll(uow, filter.ToЗакупкаGetAllFilter()).ToList();
            }
        }

        // POST api/purchase/add
        [HttpPost]
        [Route("add")]
        public (ValidationResult, Закупка) Post(bool ignoreWarnings, Закупка закупка)
        {
            // Add accepts only transient (new) entities, while Put below accepts only persisted
            // ones; both then go through the same Save.
            if (закупка is null)
            {
                return (ValidationResult.Error("закупка is null"), null);
            }

            if (закупка.IsTransient() == false)
            {
                return (ValidationResult.Error("закупка is not transient"), null);
            }

            return Save(ignoreWarnings, закупка);
        }

        // PUT api/purchase/update
        [HttpPut]
        [Route("update")]
        public (ValidationResult, Закупка) Put(bool ignoreWarnings, Закупка закупка)
        {
            if (закупка is null)
            {
                return (ValidationResult.Error("закупка is null"), null);
            }

            if (закупка.IsTransient())
            {
                return (ValidationResult.Error("закупка is transient"), null);
            }

            return Save(ignoreWarnings, закупка);
        }

        private (ValidationResult, Закупка) Save(bool ignoreWarnings, Закупка закупка)
        {
            if (закупка.Заказчик == null)
            {
                return (ValidationResult.Error("Заказчик не выбран"), null);
            }

            // The first check uses the Заказчик sent by the client. For an existing purchase, the
            // second check uses the Заказчик already stored. A user therefore needs rights to both
            // the current customer and the target one to move a purchase between customers.
            CheckUpdateRights(закупка.Id, закупка.Заказчик);
            if (!закупка.IsTransient())
            {
                using (BeginTransaction(TransactionMode.ReadOnly))
                {
                    var сохраненная = _закупкаRepository.Get(uow, закупка.Id);
                    CheckUpdateRights(закупка.Id, сохраненная?.Заказчик);
                }
            }

            // Preparation runs before validation, so the validator sees the generated external
            // ids, the denormalized fields and the new time stamp.
            PrepareForSaving(закупка);
            using (var uow2 = uowFactory.Create())
            {
                var c = _закупкаValidator.Validate(закупка, uow2);
                // With ignoreWarnings false, any error or warning stops the save. With it true,
                // only errors stop it. A result with one warning and no errors is saved only when
                // ignoreWarnings is true.
                if (!ignoreWarnings && c.HasErrorsOrWarnings())
                {
                    return (c, null);
                }

                if (c.HasErrors())
                {
                    return (c, null);
                }
            }

            using (var uow2 = uowFactory.Create())
            {
                // Imported purchases go through the import adapter on behalf of the request's
                // user. All others are saved by the repository in a transaction of their own.
                if (закупка.JustImported)
                {
                    var securityUser = GetRequestSecurityUser();
                    _извещенияИКонтрактыImportRepositoryAdapter.Import(uow2, new List<Закупка>() { закупка }, securityUser);
                }
                else
                {
                    using (var tr = uow2.BeginTransaction())
                    {
                        _закупкаRepository.Save(uow2, закупка);
                        tr.Commit();
                    }
                    // The payment details are filled in a separate, later transaction. If it
                    // fails, the error is only logged: the committed purchase stays saved and the
                    // response is still Ok.
                    try
                    {
                        using (var tr = uow2.BeginTransaction())
                        {
                            _платежныеРеквизитыЗаказчикаFillService.AddNewFromЗакупки(uow2, new[] { закупка });
                            tr.Commit();
                        }
                    }
                    
                    catch(Exception e)
                    {
                        _log.Error(e.ToString());
                    }
                }
            }
            // Runs after both storage paths and is skipped if any earlier step threw.
            AfterSaving(закупка);

            return (ValidationResult.Ok, закупка);
        }

        /// <summary>
        /// Each supplier of the contract is registered in turn, and the notifications cache is
        /// cleared whether or not there is a contract.
        /// </summary>
        private void AfterSaving(Закупка закупка)
        {
            if(закупка.Контракт != null)
            {
                foreach(ПоставщикВКонтракте поставщик in закупка.Контракт.Поставщики)
                     RegisterПоставщик(поставщик);
            }
            _notificationsManager.ClearCache();
        }

        /// <summary>
        /// The modification time is always the current UTC time, and the ModificationSource depends
        /// on whether the purchase was just imported.
        /// </summary>
        private void PrepareForSaving(Закупка entity)
        {
            entity.GenerateExternalSids();
            entity.Denormalize();
            if (entity.JustImported)
            {
                entity.UpdateEntityTime(DateTime.UtcNow, ModificationSource.EisImportФормаЗакупки);
            }
            else
            {
                entity.UpdateEntityTime(DateTime.UtcNow, ModificationSource.ФормаЗакупки);
            }
        }

        /// <summary>
        /// Adds a contract supplier to the Поставщик directory or merges it into an existing entry.
        /// Nothing happens if both names are blank or if an ИНН is given but fails ИННChecker.
        /// Candidates are found by exact Наименование, or by КраткоеНаименование when Наименование
        /// is blank. An early return leaves the transaction uncommitted.
        /// </summary>
        private void RegisterПоставщик(ПоставщикВКонтракте p)
        {
            if (p == null || string.IsNullOrWhiteSpace(p.Наименование) && string.IsNullOrWhiteSpace(p.КраткоеНаименование))
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(p.ИНН) && !ИННChecker.IsValid(p.ИНН))
            {
                return;
            }

            using (var uow2 = uowFactory.Create())
            {
                using (var tr = BeginTransaction())
                {
                    IList<Поставщик> поставщикs;
                    if (!String.IsNullOrWhiteSpace(p.Наименование))
                    {
                        поставщикs = _repositoryПоставщик.GetAll(uow2, x => x.Наименование == p.Наименование);
                    }
                    else
                    {
                        поставщикs = _repositoryПоставщик.GetAll(uow2, x => x.КраткоеНаименование == p.КраткоеНаименование);
                    }
                    
                    // Нимаем смысл регистрировать если у нас нету толкового ИНН
                    if (String.IsNullOrWhiteSpace(p.ИНН) && поставщикs.Any())
                    {
                        return;
                    }

                    var new_поставщик = new Поставщик();
                    p.CopyWithoutIdTo(new_поставщик);

                    // Если есть ИНН и такой ИНН есть в базе, то этот поставщик нам подходит
                    if (!string.IsNullOrWhiteSpace(p.ИНН) && поставщикs.Any(x => x.ИНН == p.ИНН))
                    {
                        // ругаемся если несколько поставщиков с таким ИНН (при прежних проверках и структуре
                        // базы быть не должно, т.к. ИНН "уникальный".)
                        if (поставщикs.Count(x => x.ИНН == p.ИНН) > 1)
                        {
                            return;
                        }

                        var old_поставщик = поставщикs.Single(x => x.ИНН == p.ИНН);
                        // An entry is merged and saved only when NeedMerge reports a difference;
                        // otherwise nothing is written.
                        if (!old_поставщик.NeedMerge(new_поставщик))
                        {
                            return;
                        }

                        new_поставщик.MergeTo(old_поставщик);
                        _repositoryПоставщик.SaveOrUpdateDetached(uow2, old_поставщик);
                    }
                    else
                    {
                        _repositoryПоставщик.Add(uow2, new_поставщик);
                    }

                    // Flush pushes the pending insert or update before Commit.
                    uow2.Flush();
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Returns without any check when the customer is null or when security is switched off.
        /// Otherwise it requires update rights on Закупка and access to that customer for the
        /// request's user.
        /// </summary>
        private void CheckUpdateRights(int entityId = 0, Заказчик заказчик = null)
        {
            if (заказчик == null)
            {
                return;
            }

            if (_costsSecurityManager.IsNoSecurity)
            {
                return;
            }

            var user = this.GetRequestSecurityUser();
            _costsSecurityManager.CheckUpdate<Закупка>(user);
            _costsSecurityManager.CheckЗаказчик(user, заказчик);
        }
    }
}
