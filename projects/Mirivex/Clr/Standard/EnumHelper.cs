/*
 * Static helpers over an enum type T. They list its members, map between members, positions and
 * Description texts, parse case-insensitively and split a flags value into its members. The struct
 * constraint cannot require an enum, so several methods check this at run time. Positions follow
 * the order Enum.GetValues returns (by underlying value read as unsigned), and each lookup
 * rebuilds that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Mirivex.Clr.Standard
{
    public class EnumHelper<T> where T : struct
    {
        /// <summary>
        /// Получение значений для заданного типа перечисления в виде перечислителя
        /// </summary>
        public static IEnumerable<T> GetValues()
        {
            CheckConstraint();

            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        public static List<T> GetValueList()
        {
            return GetValues().ToList();
        }

        /// <summary>
        /// Throws ArgumentException when T is a struct that is not an enum, such as int.
        /// </summary>
        static void CheckConstraint()
        {
            var info = typeof(T).GetTypeInfo();
            if (!info.IsEnum)
            {
                throw new ArgumentException("T must be of type System.Enum");
            }
        }

        /// <summary>
        /// Получение коллекции описаний для заданного типа перечисления в виде перечислителя
        /// </summary>
        public static IEnumerable<string> GetDescriptions()
        {
            CheckConstraint();

            return Enum.GetValues(typeof(T)).Cast<T>().Select(v => v.GetDescription());
        }

        public static List<string> GetDescriptionList()
        {
            return GetDescriptions().ToList();
        }

        public static bool IndexExists(int index)
        {
            if (index < 0)
                return false;

            return index < GetValueList().Count;
        }

        public static T GetValue(int index)
        {
            if (!IndexExists(index))
                throw new ArgumentException("Value not found");

            return GetValueList()[index];
        }

        public static T GetValue(string description)
        {
            // When no description matches, List.Find yields default(T), which is the value 0.
            return GetValueList().Find(x => x.GetDescription() == description);
        }

        public static int GetIndex(T value)
        {
            return GetValueList().IndexOf(value);
        }

        public static T Parse(string value)
        {
            // Matching ignores case. Enum.Parse also accepts numeric strings and comma-separated
            // names.
            return (T)Enum.Parse(typeof(T), value, true);
        }

        public static bool TryParse(string value, out T result)
        {
            return Enum.TryParse(value, true, out result);
        }

        public static T? TryParse(string value)
        {
            if (!TryParse(value, out var result))
                return null;

            return result;
        }

        /// <summary>
        /// Перечисление флагов в перечислении
        /// </summary>
        public static IEnumerable<T> EnumerateFlags(T @this)
        {
            CheckConstraint();

            Enum asEnum = @this as Enum;
            // HasFlag treats a zero-valued member as always set, and a composite member matches
            // when all its bits are set. With A=1, B=2 and AB=3, the value 3 yields A, B, AB and
            // any zero member.
            return Enum.GetValues(typeof(T)).Cast<Enum>().Where(x => asEnum.HasFlag(x)).Cast<T>();
        }
    }
}
