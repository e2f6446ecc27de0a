/*
 * Provides lazily built OKPD2 reference lists, one of all codes and one of current codes only,
 * plus a lookup of medical-device classification. Each list calls the data provider on its first
 * use, so the provider runs once per list.
 */
#region

using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Costs.Domain.ReadonlyСправочники
{
	public class Окпд2Service : IОкпд2Service
	{
		private readonly Lazy<IПростойСправочник> _простойСправочникОкпд2ActualLazy;
		private readonly Lazy<IПростойСправочник> _простойСправочникОкпд2AllLazy;
		private readonly Lazy<IDictionary<string, КлассификацияМедИзделия>> _медИзделияLazy;

		public Окпд2Service(Func<IEnumerable<ОКПД2_КПЕС2008>> dataProvider, Func<IDictionary<string, КлассификацияМедИзделия>> медИзделияProvider)
		{
			_медИзделияLazy = new Lazy<IDictionary<string, КлассификацияМедИзделия>>(медИзделияProvider);
			// Each item is cast to ОКПД to read Актуален before filtering.
			_простойСправочникОкпд2ActualLazy = new Lazy<IПростойСправочник>(() => new ПростойСправочник(dataProvider().Where(x => ((ОКПД)x).Актуален)));
			_простойСправочникОкпд2AllLazy = new Lazy<IПростойСправочник>(() => new ПростойСправочник(dataProvider()));
		}

		public IПростойСправочник Actual { get { return _простойСправочникОкпд2ActualLazy.Value; } }
		public IПростойСправочник All { get { return _простойСправочникОкпд2AllLazy.Value; } }

		/// <summary>
		/// The code itself or the nearest parent code (dropping its last dotted part) found in the medical-device list; null when none is.
		/// </summary>
		public КлассификацияМедИзделия? GetКлассификацияМедИзделия(string okpd2)
		{
			for (var code = okpd2?.Trim(); !string.IsNullOrEmpty(code); code = code.LastIndexOf('.') > 0 ? code.Substring(0, code.LastIndexOf('.')) : null)
			{
				if (_медИзделияLazy.Value.TryGetValue(code, out var классификация))
					return классификация;
			}
			return null;
		}
	}
}
