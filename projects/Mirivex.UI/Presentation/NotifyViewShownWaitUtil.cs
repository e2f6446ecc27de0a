using System;
using static Costs.Controls.GlobalFormObjects;

namespace Mirivex.Presentation
{
    /// <summary>
    /// Служит для подождать который выполняется в некотором Action&lt;INotifyViewShown&gt; пока объект не покажется UI
    /// </summary>
    public static class NotifyViewShownWaitUtil
    {
        /// <summary>
        /// Выполнить editorFactory, показать WaitForm, дождаться завершения Shown или ShownCanceled и закрыть WaitForm
        /// </summary>
        public static T ShowWait<T>(Func<T> editorFactory)
        {
            // The wait form is opened before the factory runs and must be closed on every path: on
            // an exception, right away if the result raises no events, or else by the first Shown
            // or ShownCanceled event.
            WaitFormService.ShowWaitForm();

            T created;
            try
            {
                created = editorFactory();
            }
            catch
            {
                // Если во время создания объекта происходит исключение - закрываем WaitForm
                WaitFormService.CloseWaitForm();
                throw;
            }

            // Both events share one handler, so whichever fires first closes the form and detaches
            // both, and the form is closed only once.
            var editor = created as INotifyViewShown;
            if (editor != null)
            {
                editor.ViewShown += HandleViewShown;
                editor.ViewShownCanceled += HandleViewShown;
            }
            else
            {
                // Если редактор не порождает никакие события - закроем WaitForm
                WaitFormService.CloseWaitForm();
            }

            return created;
        }

        private static void HandleViewShown(object sender, EventArgs e)
        {
            WaitFormService.CloseWaitForm();
            // The sender must be the INotifyViewShown that raised the event; otherwise the cast
            // throws.
            var editor = (INotifyViewShown)sender;
            editor.ViewShown -= HandleViewShown;
            editor.ViewShownCanceled -= HandleViewShown;
        }
    }
}
