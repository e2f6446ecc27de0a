/*
 * Holds a value of type T that the user changes through a dialog editor, and exposes it, with
 * validation, through the base data source. Each edit click opens a fresh editor on the current
 * value. An accepted result goes through SetValue, which refreshes the view's description and then
 * raises the change event. Validators added through Validate or NotNull run in order whenever
 * ValueState is read. ResetControl restores the default fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Mirivex.Controls {
    public class DialogDataSourceController<T> : ControlDataSourceBase<T> {
        private readonly IDialogDataSourceView _view;
        private readonly T _defaultValue;
        private readonly Func<IEditor<T>> _editorProvider; 
        private readonly Func<T, string> _descriptionProvider;
        /// <summary>
        /// The current value, read by the edit handler, the description provider and ValueState.
        /// </summary>
        protected T value;

        public DialogDataSourceController(IDialogDataSourceView view, 
                                           Func<IEditor<T>> editorProvider, 
                                           Func<T, string> descriptionProvider = null)
            : this(view, editorProvider, GetDefaultOrSetOrList(), descriptionProvider) {
        }

        private readonly List<ValidateItem<T>> _validators = new List<ValidateItem<T>>();

        public DialogDataSourceController([NotNull] IDialogDataSourceView view, 
                                          [CanBeNull] Func<IEditor<T>> editorProvider, 
                                          [CanBeNull] T defaultValue, 
                                          [CanBeNull] Func<T, string> descriptionProvider)
            : base(view.GetControl()) {
            _view = view;
            _defaultValue = defaultValue;
            // Null providers are replaced here, so later calls need no null checks: a DummyEditor
            // stands in for a missing editor, and the description falls back to an empty string.
            _editorProvider = editorProvider ?? (()=>new DummyEditor<T>());
            _descriptionProvider = descriptionProvider ?? (x => string.Empty);
            
            _view.EditClicked += (s, a) => {
                using (var editor = _editorProvider()) {
                    T value;
                    // The local value shadows the field, so this.value is what the editor starts
                    // from. SetValue runs only when Edit returns true, and the using block
                    // disposes the editor either way.
                    if (editor.Edit(this.value, out value)) {
                        SetValue(value);
                    }
                }
            };
        }

        /// <summary>
        /// Builds an empty collection as the default value. For T = ISet&lt;int&gt;, if the lookup
        /// yields int and HashSet&lt;int&gt; is assignable to T, a new HashSet&lt;int&gt; is
        /// returned. Otherwise List&lt;X&gt; is tried for an ICollection&lt;X&gt;, and if that also
        /// fails the result is default(T). This runs once per controller, and the result is kept in
        /// _defaultValue.
        /// </summary>
        private static T GetDefaultOrSetOrList() {
            var t = typeof(T);

            var set = ReflectionHelper.FindConcreteInterfaceForGeneric(t, typeof(ISet<>))
                                      .With(x => x.GetGenericArguments()).WithEnumerable()
                                      .FirstOrDefault();
            if (set != null && t.IsAssignableFrom(typeof(HashSet<>).MakeGenericType(set))) {
                return (T) Activator.CreateInstance(typeof(HashSet<>).MakeGenericType(set));
            }

            var list = ReflectionHelper.FindConcreteInterfaceForGeneric(t, typeof(ICollection<>))
                                       .With(x => x.GetGenericArguments()).WithEnumerable()
                                       .FirstOrDefault();
            if (list != null && t.IsAssignableFrom(typeof(List<>).MakeGenericType(list))) {
                return (T) Activator.CreateInstance(typeof(List<>).MakeGenericType(list));
            }

            return default(T);
        }

        public void UpdateDescription() {
            _view.Description = _descriptionProvider(value);
        }

        protected override void SetValue(T value) {
            this.value = value;
            UpdateDescription();
            OnValueChanged(this, EventArgs.Empty);
        }

        protected override ValueState<T> ValueState {
            get {
                // The first failing validator decides the message; with no validators registered,
                // the value is always valid.
                var result = ValidateValue(value);
                if (!result.IsSuccess)
                    return ValueState<T>.NotValid(result.FailMessage, value);
                return ValueState<T>.Valid(value);
            }
        }

        public override void ResetControl() {
            // Reassigns the single object stored at construction, not a fresh copy.
            Value = _defaultValue;
        }

        private CheckResult ValidateValue(T value) {
            foreach (var item in _validators) {
                var result = item.Validate(value);
                if (!result.IsSuccess)
                    return result;
            }
            return CheckResult.Success();
        }

        public DialogDataSourceController<T> Validate(Func<T, bool> isValid, string errorMessage) {
            _validators.Add(new ValidateItem<T>(isValid, errorMessage));
            // Returns this so calls can be chained, for example Validate(...).Validate(...).
            return this;
        }
    }

    public static class DialogDataSourceControllerExtensions {
        public static DialogDataSourceController<T>
                      NotNull<T>(this DialogDataSourceController<T> that, string errorMessage="Значение не может быть пусто")
            where T : class {
            // The class constraint limits this null check to reference types.
            that.Validate(value => value != null, errorMessage);
            return that;
        }
    }
}
