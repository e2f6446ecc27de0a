/*
 * Declares a cloneable interface exposing one nullable integer, ЧислоЛотов.
 */
using System;

namespace Costs.Eis.Scheme.Fz44
{
	public interface IМноголотовоеИзвещение: ICloneable
	{
		int? ЧислоЛотов { get; }
	}
}
