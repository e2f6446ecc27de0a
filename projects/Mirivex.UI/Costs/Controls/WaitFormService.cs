using System.Threading;
using System.Windows.Forms;
using Costs.Controls.Utilities;
using DevExpress.XtraSplashScreen;
using Mirivex.Controls;

namespace Costs.Controls {
    public class WaitFormService : IWaitFormService {
        private readonly Form _parent;
        /// <summary>
        /// Counts nested ShowWaitForm calls so only the outermost pair opens and closes the splash
        /// form.
        /// </summary>
        private int _refCount;

        public WaitFormService(Form parent) {
            _parent = parent;
        }

        /// <summary>
        /// Показать всплывающее окно ожидания для 'затяжных' операций.
        /// Рекомендуется использование в паре с блоком операторов 'using'
        /// Надо, чтобы ShowWaitForm была последней операцией в блоке перед очисткой ресурсов, иначе
        /// анимированный индикатор-колёсико не будет появляться (точнее, не получится ручками обновить его UI)
        /// </summary>
        public void ShowWaitForm() {
            if (_refCount == 0) {
                // The parent form is locked while the wait form is visible.
                SplashScreenManager.ShowForm(_parent, typeof(MirivexWaitForm), false, false, false, ParentFormState.Locked);
                Thread.Sleep(250);
            }

            _refCount++;
        }

        /// <summary>
        /// Закрыть всплывающее окно ожидания для 'затяжных' операций (если до этого оно было открыто операцией [ShowWaitForm])
        /// </summary>
        public void CloseWaitForm() {
            // Closes only when the count drops to zero; at zero an extra call still calls
            // CloseForm and leaves the count at zero.
            if (_refCount > 0 && --_refCount > 0) {
                return;
            }

            SplashScreenManager.CloseForm(false);
        }
    }
}
