/*
 * Static lookup tables for Требования. A flat list of additional requirements answers
 * IsДопТребование. A parent-to-children table answers GetТребованияChildren. Both are rebuilt on
 * every call, so callers can change the returned lists without affecting later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain
{
    public static class ТребованияHierarchyHelper
	{
		/// <summary>
		/// A lazy iterator over 31 fixed values, which restarts from the top on each enumeration.
		/// </summary>
		public static IEnumerable<Требования> GetДопТребования()
		{
            yield return Требования.НаличиеОборудования;
            yield return Требования.НаличиеОпыта;
            yield return Требования.НаличиеСпециалистов;
            yield return Требования.НаличиеФинРесурсов;
            yield return Требования.ЕдиныеТребованияЧасть2;
            // Membership here does not follow the hierarchy below. Children of Часть2Ст31 such as
            // Пункт61Пр1ППРФ99, Пункт8Пр1ППРФ99, Пункт9Пр1ППРФ99 and all ПП2571 positions are not
            // listed, so IsДопТребование is false for them.
            yield return Требования.Часть2Ст31;
            yield return Требования.Пункт1Пр1ППРФ99;
            yield return Требования.Пункт11Пр1ППРФ99;
            yield return Требования.Пункт12Пр1ППРФ99;
            yield return Требования.Пункт13Пр1ППРФ99;
            yield return Требования.Пункт21Пр1ППРФ99;
            yield return Требования.Пункт22Пр1ППРФ99;
            yield return Требования.Пункт23Пр1ППРФ99;
            yield return Требования.Пункт24Пр1ППРФ99;
            yield return Требования.Пункт25Пр1ППРФ99;
            yield return Требования.Пункт26Пр1ППРФ99;
            yield return Требования.Пункт27Пр1ППРФ99;
            yield return Требования.Пункт2Пр1ППРФ99;
            yield return Требования.Пункт3Пр1ППРФ99;
            yield return Требования.Пункт4Пр1ППРФ99;
            yield return Требования.Пункт5Пр1ППРФ99;
            yield return Требования.Пункт6Пр1ППРФ99;
            yield return Требования.Пункт7Пр1ППРФ99;
            yield return Требования.Пункт1Пр2ППРФ99;
            yield return Требования.Пункт2Пр2ППРФ99;
            yield return Требования.Пункт3Пр2ППРФ99;
            yield return Требования.Пункт4Пр2ППРФ99;
            yield return Требования.Пункт5Пр2ППРФ99;
            yield return Требования.Пункт6Пр2ППРФ99;
            yield return Требования.Пункт7Пр2ППРФ99;
            yield return Требования.Пункт8Пр2ППРФ99;
        }

		/// <summary>
		/// Returns a new list of two parent entries each time, with freshly created child lists.
		/// </summary>
		public static List<ТребованияHierarchy> GetТребованияHierarchy()
		{
			return new List<ТребованияHierarchy>
			{
				new ТребованияHierarchy
				{
					// The children are listed in display order, which is not the order used in
					// GetДопТребования. For example, Пункт2Пр1ППРФ99 comes before Пункт21Пр1ППРФ99
					// here.
					Parent = Требования.Часть2Ст31,
					Children = new List<Требования>
					{
						Требования.Пункт1Пр1ППРФ99,
						Требования.Пункт11Пр1ППРФ99,
						Требования.Пункт12Пр1ППРФ99,
						Требования.Пункт13Пр1ППРФ99,
						Требования.Пункт2Пр1ППРФ99,
						Требования.Пункт21Пр1ППРФ99,
						Требования.Пункт22Пр1ППРФ99,
						Требования.Пункт23Пр1ППРФ99,
						Требования.Пункт24Пр1ППРФ99,
						Требования.Пункт25Пр1ППРФ99,
						Требования.Пункт26Пр1ППРФ99,
						Требования.Пункт27Пр1ППРФ99,
						Требования.Пункт3Пр1ППРФ99,
						Требования.Пункт4Пр1ППРФ99,
						Требования.Пункт5Пр1ППРФ99,
						Требования.Пункт6Пр1ППРФ99,
						Требования.Пункт61Пр1ППРФ99,
						Требования.Пункт7Пр1ППРФ99,
						Требования.Пункт8Пр1ППРФ99,
						Требования.Пункт9Пр1ППРФ99,
						Требования.Пункт1Пр2ППРФ99,
						Требования.Пункт2Пр2ППРФ99,
						Требования.Пункт3Пр2ППРФ99,
						Требования.Пункт4Пр2ППРФ99,
						Требования.Пункт5Пр2ППРФ99,
						Требования.Пункт6Пр2ППРФ99,
						Требования.Пункт7Пр2ППРФ99,
						Требования.Пункт8Пр2ППРФ99,
						Требования.ПП2571Позиция1,
						Требования.ПП2571Позиция2,
						Требования.ПП2571Позиция3,
						Требования.ПП2571Позиция4,
						Требования.ПП2571Позиция5,
						Требования.ПП2571Позиция6,
						Требования.ПП2571Позиция7,
						Требования.ПП2571Позиция8,
						Требования.ПП2571Позиция9,
						Требования.ПП2571Позиция10,
						Требования.ПП2571Позиция11,
						Требования.ПП2571Позиция12,
						Требования.ПП2571Позиция13,
						Требования.ПП2571Позиция14,
						Требования.ПП2571Позиция15,
						Требования.ПП2571Позиция16,
						Требования.ПП2571Позиция17,
						Требования.ПП2571Позиция18,
						Требования.ПП2571Позиция19,
						Требования.ПП2571Позиция20,
						Требования.ПП2571Позиция21,
						Требования.ПП2571Позиция22,
						Требования.ПП2571Позиция23,
						Требования.ПП2571Позиция24,
						Требования.ПП2571Позиция25,
						Требования.ПП2571Позиция26,
						Требования.ПП2571Позиция27,
						Требования.ПП2571Позиция28,
						Требования.ПП2571Позиция29,
						Требования.ПП2571Позиция30,
						Требования.ПП2571Позиция31,
						Требования.ПП2571Позиция32,
						Требования.ПП2571Позиция33,
						Требования.ПП2571Позиция34,
						Требования.ПП2571Позиция35,
						Требования.ПП2571Позиция36,
						Требования.ПП2571Позиция36_1
					}
				},
				new ТребованияHierarchy
				{
					Parent = Требования.Часть21Статья31Закон44_ETP44312,
					Children = new List<Требования>
					{
						Требования.ПП2571Пункт4
					}
				}
			};
		}

        /// <summary>
        /// The table is rebuilt on each call and the first entry with a matching parent wins. An
        /// unknown parent gives a new empty list rather than null.
        /// </summary>
        public static List<Требования> GetТребованияChildren(Требования parent)
		{
            return GetТребованияHierarchy().FirstOrDefault(x => x.Parent == parent)?.Children ?? new List<Требования>();
		}

        public static bool IsДопТребование(this Требования self)
		{
            // A linear scan of the iterator on every call, stopping at the first match.
            return GetДопТребования().Contains(self);
		}

        /// <summary>
        /// A plain holder pairing one parent requirement with its child list.
        /// </summary>
        public class ТребованияHierarchy
		{
            public Требования Parent { get; set; }
            public List<Требования> Children { get; set; }
		}
	}
}
