/*
 * Exposes ОКПД2 data as Actual and All simple dictionaries, plus a medical-device classification
 * lookup whose nullable result allows no match.
 */
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники {
	public interface IОкпд2Service {
		IПростойСправочник Actual { get; }
		IПростойСправочник All { get; }

		КлассификацияМедИзделия? GetКлассификацияМедИзделия(string okpd2);
	}
}
