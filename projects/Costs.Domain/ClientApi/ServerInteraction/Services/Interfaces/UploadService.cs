/*
 * Defines the upload queue contract and the event arguments that pass the affected UploadTask to
 * TaskStateChanged subscribers.
 */
using Costs.Domain.ИнтеграцияООС;
using System;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
    public interface IUploadService
    {
        event EventHandler<TaskStateChangedEventArgs> TaskStateChanged;

        void StartQueue();
        void StopQueue();
        void Force();
        void CancelTaskByUser( UploadTask task );
    }

    public class TaskStateChangedEventArgs: EventArgs
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public UploadTask UTask { get; private set; }

        public TaskStateChangedEventArgs(UploadTask task)
        {
            UTask = task;
        }
    }
}
