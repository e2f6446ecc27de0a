/*
 * Article 14 prohibition for a notice; CreateCopy returns the result of CloneWithoutId cast to
 * this type.
 */
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Costs.Decree.Dictionary;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.НпаПоСтатье14
{
	public class НпаПоСтатье14ДляИзвещения : НпаПоСтатье14Base, ICopyFactory<НпаПоСтатье14ДляИзвещения>
	{
		public НпаПоСтатье14ДляИзвещения() { }

		public virtual НпаПоСтатье14ДляИзвещения CreateCopy()
		{
			return (НпаПоСтатье14ДляИзвещения)CloneWithoutId();
		}
	}
}
