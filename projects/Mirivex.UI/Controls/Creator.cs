/*
 * Exposes one named property of a WinForms control as an IObservableValueSource. Values are read
 * and written by member name through the GetPropertyOrFieldValue and SetPropertyOrFieldValue
 * extensions. ValueChanged is raised both when a changed value is set through the wrapper and when
 * the control raises its "<member>Changed" event. Creator.Observe is the extension entry point
 * that builds the wrapper from a lambda.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using UI = Mirivex.UICommon;
using Mirivex.Clr;


namespace Mirivex.Controls
{
    public class ControlObservableValueSource<TSource, TValue> : UI.IObservableValueSource<TValue>
        where TSource : Control
    {
        private readonly TSource source;

        /// <summary>
        /// Only the member's name is kept from the expression: c =&gt; c.Text yields "Text", and
        /// the control event subscribed to is "TextChanged".
        /// </summary>
        private string memberName;

        public event UI.ValueActionHandler<TValue> ValueChanged;

        public event EventHandler ValueSet;

        public void FireValueChanged()
        {
            ValueChanged?.Invoke(this, new UI.ValueEventArgs<TValue>(UI.ValueState<TValue>.Valid(Value)));
        }

        public TValue Value
        {
            get
            {
                return GetSourceValue();
            }
            set
            {
                // The write and OnValueChanged happen only when object.Equals reports a
                // difference, while ValueSet fires on every assignment, even an unchanged one. If
                // the control also raises its Changed event on the write, listeners receive
                // ValueChanged from both paths.
                if (!object.Equals(Value, value))             
                    {
                        SetSourceValue(value);
                    OnValueChanged();                  
                }
                ValueSet?.Invoke(this, EventArgs.Empty);
            }
        }

        private void SetSourceValue(TValue value)
        {
            source.SetPropertyOrFieldValue(memberName, value);
        }

        public ControlObservableValueSource(TSource source, Expression<Func<TSource, TValue>> member)
        {
            this.source = source;
            memberName = member.GetMemberInfo().Name;
            // The handler is attached here and never removed in this class, so the control keeps a
            // reference to the wrapper.
            source.SubscribeEvent(memberName + "Changed", new EventHandler(OnPropertyChanged));
        }

        private void OnPropertyChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, new UI.ValueEventArgs<TValue>(UI.ValueState<TValue>.Valid(GetSourceValue())));
        }

        private TValue GetSourceValue()
        {
            return (TValue)source.GetPropertyOrFieldValue(memberName);
        }

        private void OnValueChanged()
        {
            ValueChanged?.Invoke(this, new UI.ValueEventArgs<TValue>(UI.ValueState<TValue>.Valid(Value)));
        }
    }

    public static class Creator
    {
        /// <summary>
        /// T is inferred from the lambda, for example textBox.Observe(t =&gt; t.Text) gives an
        /// IObservableValueSource&lt;string&gt;.
        /// </summary>
        public static UI.IObservableValueSource<T> Observe<T, TSource>(
            this TSource control,
            Expression<Func<TSource, T>> member)
            where TSource : Control
        {
            return new ControlObservableValueSource<TSource, T>(control, member);
        }
    }
}
