/*
 * Maps OKPD2 codes to lists of values, so that a value attached to a code is also found under
 * every code below it. Add and Remove walk downward recursively through the children reported by
 * the full OKPD2 list, including non-current codes. FindItems then needs only one direct lookup.
 * AddRange rejects a null sequence, while Exclude ignores one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.ReadonlyСправочники
{
    /// <summary>
    /// ключ - коды ОКПД
    /// значение - объект(-ы), например нпа
    /// 
    /// решает проблемы с самостоятельным созданием ключей у нпа (не нужно будет проверять наличие ключА ОКПД, если нет поиск родителя этого кода)
    /// поиск нпа по всем родителям
    /// поиск нпа по окпд-коду
    /// </summary>
    public class ОКПДKeyDictionaryService<T>
    {
        private readonly IОкпд2Service _окпд2Service;

        /// <summary>
        /// Each key maps to a list with no duplicate values; a list that becomes empty is removed
        /// together with its key.
        /// </summary>
        private readonly Dictionary<string, List<T>> dictionary = new Dictionary<string, List<T>>();

        public ОКПДKeyDictionaryService(IОкпд2Service окпд2Service)
        {
            _окпд2Service = окпд2Service;
        }

        public void AddRange(IEnumerable<(string окпдCode, T value)> pairs)
        {
            if (pairs == null)
            {
                throw new ArgumentNullException(nameof(pairs));
            }
            ProcessItems(pairs, Add);
        }

        /// <summary>
        /// Stores the value under the code and then repeats for each child. If "01" has the child
        /// "01.1", the value lands under both codes and under the children of "01.1" as well.
        /// Adding the same pair again changes nothing.
        /// </summary>
        public void Add(string окпдCode, T value)
        {
            InnerAdd(окпдCode, value);
            var childs = _окпд2Service.All.GetChilds(окпдCode);
            foreach (var child in childs)
            {
                Add(child, value);
            }
        }

        public void Exclude(IEnumerable<(string окпдCode, T value)> pairs)
        {
            ProcessItems(pairs, Remove);
        }

        private void ProcessItems(IEnumerable<(string окпдCode, T value)> pairs, Action<string, T> action)
        {
            if (pairs != null)
            {
                // The sequence is copied to a list first, so it is enumerated only once.
                pairs.ToList().ForEach(x => action(x.окпдCode, x.value));
            }
        }

        /// <summary>
        /// Removes value from the code and, by recursion, from every code below it that
        /// GetChilds reports.
        /// </summary>
        private void Remove(string окпдCode, T value)
        {
            InnerRemove(окпдCode, value);
            var childs = _окпд2Service.All.GetChilds(окпдCode);
            foreach (var child in childs)
            {
                Remove(child, value);
            }
        }

        private void InnerRemove(string окпдCode, T value)
        {
            if (dictionary.ContainsKey(окпдCode))
            {
                // Uses the default equality of T to find the value; a missing value or code is
                // ignored.
                dictionary[окпдCode].Remove(value);
                if (!dictionary[окпдCode].Any())
                {
                    dictionary.Remove(окпдCode);
                }
            }
        }

        private void InnerAdd(string code, T value)
        {
            if (!dictionary.ContainsKey(code))
            {
                dictionary.Add(code, new List<T>());
            }
            var list = dictionary[code];
            if (!list.Contains(value))
            {
                list.Add(value);
            }
        }

        public IEnumerable<T> FindItems(string окпдCode)
        {
            if (string.IsNullOrEmpty(окпдCode))
            {
                return Enumerable.Empty<T>();
            }
            if (dictionary.ContainsKey(окпдCode))
            {
                // Returns the stored list itself, not a copy.
                return dictionary[окпдCode];
            }
            return Enumerable.Empty<T>();
        }

        public bool ContainsKey(string окпдCode)
        {
            if (string.IsNullOrEmpty(окпдCode))
            {
                return false;
            }
            return dictionary.ContainsKey(окпдCode) && dictionary[окпдCode].Any();
        }
    }
}
