/*
 * Small helpers for the editable grid. Two extension methods lift a function or action on an
 * element into one on a ListElement wrapper by reading its Element. Two event-argument types carry
 * data: one holds a linked value with its column name, the other lists the rows about to be
 * deleted along with a Cancel flag.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;


namespace Mirivex.Controls.EditableDxGrid
{
    static class FuncWrapperExt
    {
        public static Func<ListElement<TIn>, TOut> WrapAsListElementFunc<TIn, TOut>(this Func<TIn, TOut> func)
        {
            return (ListElement<TIn> @in) => func(@in.Element);
        }

        public static Action<ListElement<TIn>> WrapAsListElementAction<TIn>(this Action<TIn> func)
        {
            return (ListElement<TIn> @in) => func(@in.Element);
        }        
    }

    public class EditableObjectListPresenterLinkEventArgs<T> : EventArgs
    {
        public T Value { get; private set; }

        public string Column { get; private set; }

        public EditableObjectListPresenterLinkEventArgs(T value, string column)
        {
            this.Value = value;
            this.Column = column;
        }
    }

    public class BeforeDeleteRowEventArgs : EventArgs
    {
        public List<object> ListToDelete { get; set; }

        public bool Cancel { get; set; }

        public BeforeDeleteRowEventArgs()
        {
            this.ListToDelete = new List<object>();
        }

        public BeforeDeleteRowEventArgs(object obj)
        {
            this.ListToDelete = new List<object> { obj };
        }

        /// <summary>
        /// Copies the sequence into a new list, so later changes to the source do not alter
        /// ListToDelete; a null sequence throws from the List constructor.
        /// </summary>
        public BeforeDeleteRowEventArgs(IEnumerable<object> obj)
        {
            this.ListToDelete = new List<object>(obj);
        }
    }
}
