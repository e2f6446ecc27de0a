/*
 * Counts nested suppression requests so callers can skip event handling while the count is above
 * zero. NoEvents restores the count even when the action throws.
 */
using System;

namespace Costs.Controls
{
  public class EventsGuard
  {
    private int _supressEvents;

    public void NoEvents(Action a)
    {
      _supressEvents++;

      try
      {
        a();
      }
      finally
      {
        _supressEvents--;
      }
    }

    public bool EventsSupressed
    {
      get { return _supressEvents > 0; }
    }

    public void SupressEvents()
    {
      _supressEvents++;
    }

    public void ResumeEvents()
    {
      if (_supressEvents == 0)
        return; //paranoia

      _supressEvents--;
    }
  }
}
