/*
 * Has no explicit values, so members are numbered 0, 1 and 2 by declaration order.
 */
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки
{
	public enum ТипПланаГрафика
	{
		До2017года, 
		С2017года,
		С2020года
	}
}
