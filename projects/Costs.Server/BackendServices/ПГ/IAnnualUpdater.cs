/*
 * A generic contract whose single Update method returns a T.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Infrastructure.Repositories;

 namespace Costs.Server.BackendServices.ПГ
{
	public interface IAnnualUpdater<T>
	{
		T Update();
	}

}
