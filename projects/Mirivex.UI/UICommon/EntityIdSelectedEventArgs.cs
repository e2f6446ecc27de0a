/*
 * Event arguments and a handler delegate for reporting a list of selected entity identifiers of
 * any type.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.UICommon
{
  public delegate void EntityIdActionHandler(object sender, EntityIdSelectedEventArgs e);

  public class EntityIdSelectedEventArgs : EventArgs
  {
    public List<object> Ids { get; set; }

    public EntityIdSelectedEventArgs(List<object> ids)
    {
      Ids = ids;
    }
  }
}
