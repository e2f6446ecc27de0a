/*
 * Loads the standard contracts once, on first use, and builds an OKPD-keyed dictionary from every
 * code listed on each contract. Excluded codes are then removed. Loading uses double-checked
 * locking on a volatile field. If loading fails, the error is logged and an empty dictionary is
 * stored, so loading is never retried and later lookups find nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;

namespace Costs.Tools.Core
{
    /// <summary>
    /// Класс для связывания ТиповойКонтракт с его исключениями
    /// </summary>
    public class ТиповойКонтрактAggregator : IТиповойКонтрактAggregator
    {
        #region constructor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="service">Фасад доступа к аггрегату связки с его исключениями</param>
        /// <param name="log">Лог</param>
        /// <param name="окпд2Service">Сервис для работы с справочником ОКПД2</param>
        public ТиповойКонтрактAggregator(
            IТиповойКонтрактService service,
            ILog log,
            IОкпд2Service окпд2Service)
        {
            _типовойКонтрактService = service;
            _log = log;
            _окпд2Service = окпд2Service;
        }

        #endregion constructor

        #region ITypicalContractService implementation

        /// <inheritdoc />
        public bool ContractExists(string оКПД)
        {
            InitDictionary();
            // An exact key check on the code string, unlike FindItems, which passes the search on
            // to the dictionary service.
            return Dictionary.ContainsKey(оКПД);
        }

        /// <inheritdoc />
        public IEnumerable<ТиповойКонтракт> FindItems(string окпдИлиКтру)
        {
            InitDictionary();
            return _dictionary.FindItems(окпдИлиКтру);
        }

        private ОКПДKeyDictionaryService<ТиповойКонтракт> Dictionary
        {
            get
            {
                InitDictionary();
                return _dictionary;
            }
        }

        #endregion ITypicalContractService implementation

        #region helpful methods

        private void InitDictionary()
        {
            // Fast path without the lock once the dictionary exists; the volatile field makes a
            // dictionary published by another thread visible here.
            if (_dictionary != null)
            {
                return;
            }
            lock (_lockToken)
            {
                // Checked again inside the lock, because another thread may have finished loading
                // while this one waited.
                if (_dictionary != null)
                {
                    return;
                }
                try
                {
                    var типовыеКонтракты = _типовойКонтрактService.GetStandardContracts();
                    // Flattens each contract's OKPD list into pairs and swaps each pair's parts,
                    // giving entries with the code first and the contract second.
                    var data = типовыеКонтракты.SelectManyTuple(z => z.OKPDs).Select(x => (x.Item2, x.Item1));
                    // Contracts whose exclusion list is null or empty are skipped.
                    var excludedData = типовыеКонтракты
                        .Where(x => x.ExcludedOKPDs != null && x.ExcludedOKPDs.Any())
                        .SelectManyTuple(z => z.ExcludedOKPDs).Select(x => (x.Item2, x.Item1));
                    var dictionary = new ОКПДKeyDictionaryService<ТиповойКонтракт>(_окпд2Service);
                    dictionary.AddRange(data);
                    // Exclusions run after every code has been added, so they remove entries
                    // whichever contract added them.
                    dictionary.Exclude(excludedData);
                    // Assigned only after the dictionary is fully built, so threads on the fast
                    // path never see a partly filled dictionary.
                    _dictionary = dictionary;
                }
                catch (System.Exception e)
                {
                    _log.Error("GetStandardContracts failed", e);
                    // An empty dictionary is stored instead of null, which stops any retry:
                    // ContractExists then returns false.
                    _dictionary = new ОКПДKeyDictionaryService<ТиповойКонтракт>(_окпд2Service);
                }
            }
        }

        #endregion helpful methods

        private readonly IТиповойКонтрактService _типовойКонтрактService;
        private readonly object _lockToken = new object();
        private readonly ILog _log;
        private readonly IОкпд2Service _окпд2Service;
        private volatile ОКПДKeyDictionaryService<ТиповойКонтракт> _dictionary;
    }
}
