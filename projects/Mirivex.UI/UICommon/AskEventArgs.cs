/*
 * Event arguments through which a handler returns an answer in the settable Out property. The
 * two-parameter form also carries an input In that is fixed at construction.
 */
using System;

namespace Mirivex.UICommon
{
  public delegate void AskEventHandler<TOut>(object sender, AskEventArgs<TOut> args);
  public delegate void AskEventHandler<TIn, TOut>(object sender, AskEventArgs<TIn, TOut> args);

  public class AskEventArgs<TIn, TOut> : EventArgs
  {
    public TIn In { get; private set; }
    public TOut Out { get; set; }

    public AskEventArgs(TIn @in)
    {
      In = @in;
      
    }
  }

  public class AskEventArgs<TOut> : EventArgs
  {
    public TOut Out { get; set; }

    public AskEventArgs()
    {

    }
  }
}
