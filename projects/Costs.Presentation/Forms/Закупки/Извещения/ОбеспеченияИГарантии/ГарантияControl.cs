/*
 * Binds a ГарантияКачества to three memo editors through a LambdaDataSource built in the
 * constructor. Setting a value fills the editors and reports visibility to the host; getting
 * returns null while the host reports hidden, otherwise copies editor text into the held object.
 * Init must run before either path, since both call its delegates.
 */
using System;
using Costs.Domain.Закупки;
using DevExpress.XtraEditors;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии
{
    public partial class ГарантияControl : XtraUserControl
    {
        public ГарантияControl()
        {
            InitializeComponent();
            _гарантияDataSource = new LambdaDataSource<ГарантияКачества>(GetГарантия, SetГарантия);
        }

        public void Init(Func<bool> isVisible, Action<bool> setVisible)
        {
            _isVisible = isVisible;
            _setVisible = setVisible;
        }

        private readonly LambdaDataSource<ГарантияКачества> _гарантияDataSource;

        public IDataSource<ГарантияКачества> ValueDataSource
        {
            get { return _гарантияDataSource; }
        }

        private ГарантияКачества _гк;

        private void SetГарантия(ГарантияКачества гк)
        {
            _гк = гк;
            FillUi(_гк);
            // A null value hides the section; any other value shows it.
            _setVisible(_гк != null);
        }

        private void FillUi(ГарантияКачества гк)
        {
            memoEditТребованияКГарантийномуОбслуживанию.EditValue = гк?.Обслуживание;
            memoEditТребованияКГарантииПроизводителя.EditValue = гк?.ГарантияПроизводителя;
            memoEditСрокГарантии.EditValue = гк?.Условия;
        }

        private ГарантияКачества GetГарантия()
        {
            // Hidden means null even if an object was set earlier.
            if (!_isVisible()) return null;
            if (_гк == null)
            {
                // Created here so a shown but never-set section still returns an object.
                _гк = new ГарантияКачества();
            }
            ReadUi(_гк);
            return _гк;
        }

        private void ReadUi(ГарантияКачества гк)
        {
            гк.Обслуживание = memoEditТребованияКГарантийномуОбслуживанию.Text;
            гк.ГарантияПроизводителя = memoEditТребованияКГарантииПроизводителя.Text;
            гк.Условия = memoEditСрокГарантии.Text;
        }

        private Func<bool> _isVisible;
        private Action<bool> _setVisible;
    }
}
