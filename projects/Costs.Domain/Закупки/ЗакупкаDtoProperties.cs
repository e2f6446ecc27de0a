/*
 * Keeps a set of property names; the static constructor fills the shared All instance once with
 * what ReflectionHelper.GetAllRWPropertyNames returns for ЗакупкаDto.
 */
using Mirivex.Clr;

using System;
using System.Linq;
using System.Collections.Generic;

namespace Costs.Domain.Закупки
{
    public class ЗакупкаDtoProperties
    {
        public IEnumerable<string> Names
        {
            // Returns an array copy, so callers cannot change the set through it.
            get => names.ToArray();
            // Duplicate names collapse into one entry.
            set => names = new HashSet<string>(value);
        }

        private HashSet<string> names = new HashSet<string>();

        private static ЗакупкаDtoProperties all;

        public static ЗакупкаDtoProperties All
        {
            get => all;
        }

        public bool Contains (string name)
        {
            return names.Contains(name);
        }

        /// <summary>
        /// Returns false if the name was already present; on All it alters the one shared instance.
        /// </summary>
        public bool Add(string name)
        {
            return names.Add(name);
        }

        static ЗакупкаDtoProperties()
        {
            all = new ЗакупкаDtoProperties();
            var props = ReflectionHelper.GetAllRWPropertyNames<ЗакупкаDto>();
            all.Names = props;
        }
    }
}
