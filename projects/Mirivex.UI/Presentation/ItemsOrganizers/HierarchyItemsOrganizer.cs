using Mirivex.UICommon;
using System.Collections.Generic;
using Mirivex.Domain;
using Mirivex.Clr;


namespace Mirivex.Presentation.ItemsOrganizers
{
	/// <summary>
	/// Items must implement IHierarchyItem; other items fail the cast in both methods.
	/// </summary>
	public class HierarchyItemsOrganizer<T> : ILookupItemsOrganizer<T>
	{
		/// <summary>
		/// Возвращает уровень вложенности записи в иерархии
		/// </summary>
		/// <param name="obj">Запись иерархии</param>
		/// <returns></returns>
		public int GetIndent(object obj)
		{
			return HierarchyHelper.GetLevel((IHierarchyItem)obj);
		}

		/// <summary>
		/// Возвращает список заполненный в соответствии с иерархией
		/// </summary>
		/// <param name="items">Исходный список объектов</param>
		public List<T> Sort(IEnumerable<T> items)
		{
			var list = new List<IHierarchyItem>();
			foreach (T item in items)
			{
				list.Add((IHierarchyItem)item);
			}

			// The result comes from Hierarchy.AllItems, so its order follows the hierarchy and not
			// the input order.
			var resultList = new Hierarchy<IHierarchyItem>(list).AllItems();

			return resultList.ConvertAll(x => (T)x);
		}
	}
}
