/*
 * Combinable bit flags: each value is a distinct power of two, so filters join with bitwise OR.
 */
using System;

namespace Costs.ClientApi.Interfaces
{
	[Flags]
	public enum ДоляРосТоваровFilters
	{
		None = 0,
		ДатаПубликацииИлиЗаключенияКонтракта = 1,
		НацРежим = 2,
		Постановление2014Или2013 = 4
	}
}
