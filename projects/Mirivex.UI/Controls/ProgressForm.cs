/*
 * Shows and hides a DevExpress splash wait form around work that runs on the calling thread.
 * ShowWait and Hide go through one lock. The Wait overloads call ShowWait, set a description if
 * the form is visible, run the delegate, and call Hide in a finally block, so the form is closed
 * even when the delegate throws. WaitOrDefault does the same but turns any exception into
 * default(T). Overloads that take IWin32Window cast it to Form, so a window that is not a Form
 * becomes a null parent.
 */
using System;
using System.Windows.Forms;
using Costs.Controls;
using DevExpress.XtraSplashScreen;

namespace Mirivex.Controls
{
    /// <summary>
    /// Управление отображением формы ожидания
    /// </summary>
    public static class ProgressForm
    {
        /// <summary>
        /// Serializes the show and close calls to SplashScreenManager across callers.
        /// </summary>
        private static readonly object sync = new object();

        public static void ShowWait(Form parent = null)
        {
            ShowWait<MirivexWaitForm>(parent);
        }

        public static void ShowWait<F>(Form parent)
            where F : Form
        {
            lock (sync)
            {
                GlobalFormObjects.Log.Debug("ProgressForm.ShowWait {0}| {1}", typeof(F).Name, parent?.Text);
                SplashScreenManager.ShowForm(parent, typeof(F), true, true, false);
            }
        }

        public static void Hide()
        {
            lock (sync)
            {
                try
                {
                    GlobalFormObjects.Log.Debug("ProgressForm.Hide");
                    // Hide always tries to close, even if nothing was shown. An
                    // InvalidOperationException from a closed owner form is swallowed.
                    SplashScreenManager.CloseForm(false);
                }
                catch (InvalidOperationException)
                { 
                    //основную форму закрыли до того, как мы смогли скрыть ожидание 
                }
            }
        }

        public static void Wait(Action action, Form parent = null)
        {
            Wait<MirivexWaitForm>(action, null, parent);
        }

        public static void Wait(Action action, IWin32Window parent)
        {
            // The as-cast yields null for any window that is not a Form, and null is then passed
            // on as the parent.
            Wait<MirivexWaitForm>(action, null, parent as Form);
        }

        public static void Wait(Action action, string description, Form parent = null)
        {
            Wait<MirivexWaitForm>(action, description, parent);
        }

        public static void Wait<F>(Action action, string description, Form parent = null)
            where F : Form
        {
            ShowWait<F>(parent);

            try
            {
                if (description != null)
                {
                    // The description is set only when a default manager exists and reports a
                    // visible form. A null Default leaves the flag null, and the step is skipped.
                    var splashIsVisible = SplashScreenManager.Default?.IsSplashFormVisible;
                    if (splashIsVisible.HasValue && splashIsVisible.Value)
                        SplashScreenManager.Default?.SetWaitFormDescription(description);
                }

                // An exception from the action reaches the caller, but only after the finally
                // block has hidden the form.
                action();
            }
            finally
            {
                Hide();
            }
        }

        public static T Wait<T>(Func<T> function, Form parent = null)
        {
            return Wait<T, MirivexWaitForm>(function, null, parent);
        }

        public static T WaitOrDefault<T>(Func<T> function, Form parent = null)
        {
            return WaitOrDefault<T, MirivexWaitForm>(function, null, parent);
        }

        public static T Wait<T>(Func<T> function, IWin32Window parent)
        {
            return Wait<T, MirivexWaitForm>(function, null, parent as Form);
        }

        public static T Wait<T, F>(Func<T> function, IWin32Window parent)
            where F : Form
        {
            return Wait<T, F>(function, null, parent as Form);
        }

        public static T Wait<T>(Func<T> function, string description, IWin32Window parent = null)
        {
            return Wait<T, MirivexWaitForm>(function, description, parent);
        }

        public static T WaitOrDefault<T>(Func<T> function, string description, IWin32Window parent = null)
        {
            return WaitOrDefault<T, MirivexWaitForm>(function, description, parent);
        }

        public static T Wait<T, F>(Func<T> function, string description, IWin32Window parent = null)
            where F : Form
        {
            ShowWait<F>(parent as Form);

            try
            {
                if (description != null)
                    if (SplashScreenManager.Default?.IsSplashFormVisible ?? false)
                        SplashScreenManager.Default.SetWaitFormDescription(description);

                return function();
            }
            finally
            {
                Hide();
            }
        }

        public static T WaitOrDefault<T, F>(Func<T> function, string description, IWin32Window parent = null) where F : Form
        {
            ShowWait<F>(parent as Form);

            try
            {
                if (description != null)
                    if (SplashScreenManager.Default?.IsSplashFormVisible ?? false)
                        SplashScreenManager.Default.SetWaitFormDescription(description);

                return function();
            }
            catch (Exception)
            {
                // Any exception is swallowed here, including one raised while setting the
                // description. The caller gets default(T), for example null or 0.
                return default(T);
            }
            finally
            {
                // This still runs after the catch has returned its default.
                Hide();
            }
        }
    }
}
