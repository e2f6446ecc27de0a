/*
 * Picks the most recently published 223 notice among a purchase's import documents and merges it
 * into the purchase through Fz223ИзвещениеMerger, passing that document's lot number.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using Costs.Models;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr.Standard;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Eis.ContractsAndNotifications.FZ223Merge
{
	public class Notice223Reader
	{
		Fz223ИзвещениеMerger merger;

		public Notice223Reader(
			Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider,
			OkeiService okeiService
			)
		{
			merger = new Fz223ИзвещениеMerger(всеСпособыЗакупкиProvider, okeiService);
		}

		internal ValidationResult ReadNotice(Закупка закупка, IList<ImportDocumentWrapper> docs)
		{
			// A missing publication date sorts as DateTime.MinValue, so a dated notice always wins
			// over an undated one.
			var notice = docs.Where(x => x.Source is Notice223Intermediate)
				.Select(x => new { Source = x.Source as Notice223Intermediate, Doc = x })
				.OrderByDescending(x => x.Source.PublicationDateTime ?? DateTime.MinValue)
				.FirstOrDefault();

			// notice is null when no document wraps a Notice223Intermediate. The purchase is then
			// left untouched.
			if (notice?.Source != null)
			{
				merger.MergeNotice223Intermediate(закупка, notice.Source, notice.Doc.НомерЛота);
			}

			// Ok is returned whether or not anything was merged.
			return ValidationResult.Ok;
		}
	}
}
