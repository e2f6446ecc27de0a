using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// Справочник в памяти: elements by code, the hierarchy follows КодРодителя.
    /// </summary>
    public class ПростойСправочник : IПростойСправочник
    {
        private readonly Dictionary<string, IЭлементСправочника> _элементы;
        private readonly ILookup<string, string> _дети;

        public ПростойСправочник(IEnumerable<IЭлементСправочника> элементы)
        {
            if (элементы == null) throw new ArgumentNullException(nameof(элементы));

            _элементы = new Dictionary<string, IЭлементСправочника>();
            // A repeated code keeps the current element over a retired one, else the first one.
            foreach (var элемент in элементы.Where(x => !string.IsNullOrEmpty(x?.Код)))
            {
                if (!_элементы.TryGetValue(элемент.Код, out var existing) || (!existing.Актуален && элемент.Актуален))
                    _элементы[элемент.Код] = элемент;
            }

            _дети = _элементы.Values
                .Where(x => !string.IsNullOrEmpty(x.КодРодителя))
                .ToLookup(x => x.КодРодителя, x => x.Код);
        }

        public bool Contains(string код) => код != null && _элементы.ContainsKey(код);

        public List<IЭлементСправочника> GetList() => _элементы.Values.ToList();

        /// <summary>
        /// An unknown code gives an element with no code and no description, never null.
        /// </summary>
        public IЭлементСправочника GetЭлемент(string код)
        {
            if (код != null && _элементы.TryGetValue(код, out var элемент))
                return элемент;
            return new ЭлементКлассификатора(null, null);
        }

        /// <summary>
        /// From the root down to the code; empty for an unknown code.
        /// </summary>
        public List<string> GetИерархия(string код)
        {
            var result = new List<string>();
            var visited = new HashSet<string>();
            var current = код;
            while (current != null && visited.Add(current) && _элементы.TryGetValue(current, out var элемент))
            {
                result.Add(current);
                current = string.IsNullOrEmpty(элемент.КодРодителя) ? null : элемент.КодРодителя;
            }

            result.Reverse();
            return result;
        }

        public List<string> GetChilds(string код) =>
            код == null ? new List<string>() : _дети[код].ToList();

        public bool IsChildOf(string targetCode, string possibleParentCode, bool raiseEx = false)
        {
            if (!Contains(targetCode))
            {
                if (raiseEx)
                    throw new ArgumentException($"Код {targetCode} не найден в справочнике", nameof(targetCode));
                return false;
            }

            return GetИерархия(targetCode).Contains(possibleParentCode);
        }
    }
}
