/*
 * Raises events while tolerating nulls: a handler with no subscribers does nothing. The
 * non-generic form substitutes EventArgs.Empty for null arguments.
 */
using System;

namespace Mirivex.UICommon
{
  public static class EventHandlerExtensions
  {
    public static void InvokeHandler(this EventHandler eventHandler, object sender = null, EventArgs args = null)
    {
      eventHandler?.Invoke(sender, args ?? EventArgs.Empty);
    }

    public static void InvokeHandler<T>(this EventHandler<T> eventHandler, object sender, T args)
      where T : EventArgs
    {
      eventHandler?.Invoke(sender, args);
    }
  }
}
