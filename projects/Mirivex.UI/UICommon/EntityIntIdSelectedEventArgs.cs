/*
 * Event arguments and a delegate for one integer entity id, which may be null.
 */
using System;

namespace Mirivex.UICommon
{
  public delegate void EntityIntIdActionHandler(object sender, EntityIntIdSelectedEventArgs e);

  public class EntityIntIdSelectedEventArgs : EventArgs
  {
    public int? Id { get; set; }

    public EntityIntIdSelectedEventArgs(int? id)
    {
      Id = id;
    }
  }
}
