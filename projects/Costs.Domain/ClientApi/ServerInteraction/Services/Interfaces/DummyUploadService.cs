/*
 * Implements IUploadService with empty method bodies, so the queue controls do nothing and this
 * class never raises TaskStateChanged.
 */
using Costs.Domain.ИнтеграцияООС;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
    public class DummyUploadService : IUploadService
    {
        public event System.EventHandler<TaskStateChangedEventArgs> TaskStateChanged;

        public void StartQueue() { }
        public void StopQueue() { }
        public void Force() { }
        public void CancelTaskByUser( UploadTask task ) { }
    }
}
