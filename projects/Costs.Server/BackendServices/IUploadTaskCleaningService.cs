/*
 * Declares one operation, DeleteOldUploadTasks, for removing old upload tasks.
 */
using Costs.Infrastructure.Repositories;
using Costs.Server.BackendServices.ПГ;
using Mirivex;

namespace Costs.Server.BackendServices
{
	public interface IUploadTaskCleaningService
	{
		void DeleteOldUploadTasks();
	}

}
