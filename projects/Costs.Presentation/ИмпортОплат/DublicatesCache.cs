/*
 * Keeps the set of payment keys that occur more than once among documents from a provider, so
 * single documents can be checked against it. Update rebuilds the set at once; UpdateAsync
 * rebuilds it on a background task. A revision counter under one shared lock lets a later rebuild
 * make an earlier result stale.
 */
using System.Collections.Generic;
using System.Linq;

using Costs.Tools.Core.ИмпортОплат;
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using Mirivex.Clr;
using System.Threading.Tasks;
using System;

namespace Costs.Presentation.ИмпортОплат
{
	class DublicatesCache
	{
		private readonly object _lock = new object();
		private long _revision;
		private HashSet<ОплатаDto> _set = new HashSet<ОплатаDto>();

		public void Update(Func<IEnumerable<ДокументОбОплатеDto>> itemsProvider, ОплатаDtoUniqueKeySettings uniqueKeySettings)
		{
			lock(_lock)
			{
				_set = GetSet(itemsProvider, uniqueKeySettings);
				_revision++;
			}
		}

		private static HashSet<ОплатаDto> GetSet(Func<IEnumerable<ДокументОбОплатеDto>> itemsProvider, ОплатаDtoUniqueKeySettings uniqueKeySettings)
		{

			// The set compares with the same key settings used for grouping, so lookups match the
			// grouping's notion of equality.
			return new HashSet<ОплатаDto>(
				itemsProvider()
				.WithEnumerable()
				.Select((x) => new ОплатаDto(x))
				.GroupBy(x => x, x => x, uniqueKeySettings)
				.Where(x => x.Several())
				.Select(x => x.Key)
				,
				uniqueKeySettings);
		}

		public void UpdateAsync(Func<IEnumerable<ДокументОбОплатеDto>> itemsProvider, ОплатаDtoUniqueKeySettings uniqueKeySettings)
		{
			 // Starting a rebuild bumps the revision; it is the baseline for the check below.
			 long revisionOnStart;
			 lock (_lock) revisionOnStart = ++_revision;
			 Task.Factory
				.StartNew(() =>
				{
					HashSet<ОплатаDto> set = GetSet(itemsProvider, uniqueKeySettings);
					lock (_lock)
					{
						// A later update has started since this one, so its older result is
						// dropped; for example, a baseline of 1 and a current revision of 2
						// returns here.
						if (_revision > revisionOnStart) return;

						_set = set;

						_revision++;
					}
				})
				.ContinueWith((t) =>
				{
					var exception = t.Exception;
				}, TaskContinuationOptions.OnlyOnFaulted);
		}

		public bool IsDuplicate(ДокументОбОплатеDto entity)
		{
			var dto = new ОплатаDto(entity);
			lock (_lock)
			{
				// The lock is needed because an update may replace _set at any time.
				return _set.Contains(dto);

			}
		}
	}
}
