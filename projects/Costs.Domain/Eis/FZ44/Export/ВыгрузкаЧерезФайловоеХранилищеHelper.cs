/*
 * Picks an attachment size threshold for file-storage upload and passes each attachment to an XML
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export
{
	public static class ВыгрузкаЧерезФайловоеХранилищеHelper
	{
		private const long FILE_SIZE_TO_STORAGE = 500000;

		/// <summary>
		/// Sorts the sizes and returns the one at which the running total first reaches the limit:
		/// 100000, 300000 and 200000 reach 600000 at 300000. No files gives 1; a smaller total
		/// gives the limit.
		/// </summary>
		public static long CalcFileSizeToStorage(IEnumerable<ПрикрепленныйФайлBase> вложения)
		{
			var Sizes = вложения.Select(x => x.Size).ToList();
			if (Sizes.IsEmpty())
				return 1;
			Sizes.Sort();

			for (int i = 1; i <= Sizes.Count; i++)
			{
				if (Sizes.Take(i).Sum() >= FILE_SIZE_TO_STORAGE)
				{
					return Sizes.Take(i).Last();
				}
			}
			return FILE_SIZE_TO_STORAGE;
		}

		public static void CreateAttachmentTags(IEnumerable<ПрикрепленныйФайлBase> вложения,
			Action<ПрикрепленныйФайлBase> ПрикрепитьФайлЧерезXml)
		{
			foreach (var вложение in вложения)
			{
				ПрикрепитьФайлЧерезXml(вложение);
			}
		}
	}
}
