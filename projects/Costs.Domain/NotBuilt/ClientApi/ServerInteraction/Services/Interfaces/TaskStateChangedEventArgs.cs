/*
 * Event data that carries one UploadTask; UTask can be set only through the constructor.
 */
using Costs.Domain.ИнтеграцияООС;
using System;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
  public class TaskStateChangedEventArgs : EventArgs
  {
    public UploadTask UTask { get; private set; }

    public TaskStateChangedEventArgs(UploadTask task)
    {
      UTask = task;
    }
  }
}
