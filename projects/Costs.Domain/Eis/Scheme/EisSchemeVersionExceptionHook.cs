/*
 * Runs a delegate and rethrows an InvalidOperationException as EisSchemeVersionException when its
 * inner message mentions schemeVersionType; any other such exception is rethrown unchanged.
 */
namespace Costs.Eis.Scheme {
	using System;
	using Mirivex.Clr;

	public static class EisSchemeVersionExceptionHook {
		public static T Hook<T>(Func<T> func) {
			try {
				return func();
			} catch(InvalidOperationException x) {
				var xmlTypeMappingText = (x?.InnerException?.Message).IfNullOrWhiteSpace(string.Empty);
				if (xmlTypeMappingText.Contains(nameof(Fz44.schemeVersionType)))
					throw new EisSchemeVersionException();
				else throw;
			}
		}
	}
}
