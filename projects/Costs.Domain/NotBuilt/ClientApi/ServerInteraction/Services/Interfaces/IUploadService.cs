using System;
using Costs.Domain.ИнтеграцияООС;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces;

/// <summary>
/// Background upload queue; TaskStateChanged reports each task's progress.
/// </summary>
public interface IUploadService
{
	event EventHandler<TaskStateChangedEventArgs> TaskStateChanged;

	void StartQueue();

	void StopQueue();

	/// <summary>
	/// Starts processing at once, not at the next scheduled pass.
	/// </summary>
	void Force();

	/// <summary>
	/// Отменить задачу.  
	/// <br/>
	/// Все его выполнение(либо обработку отмены) должно произойти в рамках метода
	/// </summary>
	/// <remarks>В том случае, если задача была в обработке, она не произойдёт</remarks>
	void CancelTaskByUser(UploadTask task);
}
