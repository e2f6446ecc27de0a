/*
 * Implements IEditor<T> as a no-op: Edit hands back the input unchanged and reports false, and
 * Dispose releases nothing.
 */
using Mirivex.UICommon;

namespace Mirivex.Controls
{
    public class DummyEditor<T> : IEditor<T>
    {
        public void Dispose()
        {
        }

        public bool Edit(T @in, out T @out)
        {
            @out = @in;
            return false;
        }
    }
}
