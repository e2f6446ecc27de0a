/*
 * Base for controllers that work through a unit of work. One unit of work is created per
 * controller instance in the constructor and disposed with the controller. BeginTransaction opens
 * a real transaction only on its first call and returns a DummyTransaction on every later call.
 */
using Mirivex.Domain;
namespace Costs.Server.Controllers
{
	public abstract class UowControllerBase : CostsControllerBase
	{
		protected IUnitOfWork uow;

		private IGenericTransaction transaction;

		protected IUnitOfWorkFactory uowFactory;

		public UowControllerBase(IUnitOfWorkFactory uowFactory)
		{
			uow = uowFactory.Create();
			this.uowFactory = uowFactory;
		}

		protected IGenericTransaction BeginTransaction(TransactionMode mode)
		{
			if (transaction == null)
			{
				transaction = uow.BeginTransaction(mode);
				return transaction;
			}
			return new DummyTransaction();
		}

		protected IGenericTransaction BeginTransaction()
		{
			return BeginTransaction(TransactionMode.RequiresNew);
		}

		protected override void Dispose(bool disposing)
		{
			uow.Dispose();
			base.Dispose(disposing);
		}
	}
}
