/*
 * Implements IUploadService with no behaviour: all four methods return at once, and
 * TaskStateChanged is never raised here.
 */
using Costs.Domain.ИнтеграцияООС;
using System;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
  public class DummyUploadService : IUploadService
  {
    public event EventHandler<TaskStateChangedEventArgs> TaskStateChanged;
    public void StartQueue()
    {

    }

    public void StopQueue()
    {

    }

    public void Force()
    {

    }

    public void CancelTaskByUser(UploadTask task)
    {

    }
  }
}
