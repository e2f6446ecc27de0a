/*
 * Pairs a КТРУ/ОКПД2 switch combo with one classifier picker and exposes the picked code through
 * three string data sources. ОКПД2 and КТРУ each return the code only while their classifier is
 * active and null otherwise, and DataSource returns the active one but cannot be assigned. A
 * picker change first corrects the КТРУ description, then raises ValueChanged on the active source
 * and on DataSource. Switching the classifier clears both codes and raises all three. Init must
 * supply the services before codes are assigned, and the control's height is pinned to the combo
 * height plus vertical padding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using DevExpress.Utils.Controls;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

using IControl = Mirivex.Domain.IControl;

namespace Costs.Presentation.Forms.Закупки.Shared
{
    public partial class ОКПД2КТРУControl : DevExpress.XtraEditors.XtraUserControl, IXtraResizableControl
    {
        /// <summary>
        /// Both services are set only by Init and are read when a code is turned into a dictionary
        /// element.
        /// </summary>
        private IОкпд2Service _окпд2Service;
        private IПоискКТРУService _поискКтруService;


        private IDataSource<string> _окпд2Ds;
        private IDataSource<string> _ктруDs;
        private LambdaDataSource<string> _кодDs;

        public event EventHandler Changed;

        public ОКПД2КТРУControl()
        {
            InitializeComponent();

            // The getter forwards to the active per-classifier source, and the setter throws, so
            // the combined code is cleared only through ResetValues.
            _кодDs = new LambdaDataSource<string>(GetКод, SetКод);

            _окпд2Ds = new LambdaDataSource<string>(GetОкпд2, SetОкпд2);
            _ктруDs = new LambdaDataSource<string>(GetКтру, SetКтру);

            // The description is corrected first so listeners see the final element. Only the
            // active classifier's source fires because the other one always reads null. If the
            // correction reassigns Value and that raises this event again, the equal-description
            // check stops a further assignment.
            классификаторSelectSingleControl.ValueChanged += (a, b) =>
            {
                ПодставитьОписаниеКлассификатора();
                if (КлассификаторКодаDataSource.Value == КлассификаторКода.ОКПД2)
                    _окпд2Ds.FireValueChanged();
                else
                    _ктруDs.FireValueChanged();
                _кодDs.FireValueChanged();
            };

            // Bound to the switch combo, it starts on КТРУ and offers only КТРУ and ОКПД2.
            КлассификаторКодаDataSource = new EnumDataSource<КлассификаторКода>(comboBoxEditСправочник, КлассификаторКода.КТРУ, false, null, x => x == КлассификаторКода.КТРУ || x == КлассификаторКода.ОКПД2).NotNull();

            КлассификаторКодаDataSource.ValueChanged += (a, b) =>
            {
                // The picked element belongs to the old dictionary, so both codes are cleared.
                // Because this runs after the switch, only the setter for the new classifier
                // reaches the picker.
                ResetValues();
                FireValuesChanged();
            };

            // The picker asks for its lookup presenter each time, so the choice follows whichever
            // classifier is active at that moment.
            классификаторSelectSingleControl.CreateУникальныйКлассификаторPresenter = CreateLookup;

            классификаторSelectSingleControl.ТребуетсяДругойСправочник += КлассификаторSelectSingleControl_ТребуетсяДругойСправочник;

            labelControlMedIcon.Visible = false;

            // Sizing waits for the handle; CalcPreferedSize reads the combo height and Padding.
            HandleCreated +=
                (sender, e) =>
                {
                    AdjustControlSize();
                };

        }

        /// <summary>
        /// Ignored unless ОКПД2 is active. After replacing the picker's element it raises ValueSet
        /// on DataSource so that listeners of the combined code see the write.
        /// </summary>
        private void SetОкпд2(string код)
        {
            if (КлассификаторКодаDataSource.Value == КлассификаторКода.ОКПД2)
            {
                классификаторSelectSingleControl.Value = GetЭлементСправочника(код);
                _кодDs.FireValueSet();
            }
        }

        /// <summary>
        /// Returns null whenever КТРУ is active, even if the picker holds an element.
        /// </summary>
        private string GetОкпд2()
        {
            return КлассификаторКодаDataSource.Value == КлассификаторКода.ОКПД2 ? классификаторSelectSingleControl.Value?.Код : null;
        }

        private void SetКтру(string код)
        {
            if (КлассификаторКодаDataSource.Value == КлассификаторКода.КТРУ)
            {
                классификаторSelectSingleControl.Value = GetЭлементСправочника(код);
                _кодDs.FireValueSet();
            }
        }

        private string GetКтру()
        {
            return КлассификаторКодаDataSource.Value == КлассификаторКода.КТРУ ? классификаторSelectSingleControl.Value?.Код : null;
        }

        private void FireValuesChanged()
        {
            _кодDs.FireValueChanged();
            _ктруDs.FireValueChanged();
            _окпд2Ds.FireValueChanged();
        }

        /// <summary>
        /// Must run before any code is assigned. With null services, GetЭлементСправочника throws
        /// inside its catch-all and yields a "???" element.
        /// </summary>
        public void Init(IПоискКТРУService поискКтруService, IОкпд2Service окпд2Service)
        {
            _поискКтруService = поискКтруService;
            _окпд2Service = окпд2Service;
        }

        /// <summary>
        /// CreateLookup invokes whichever of these matches the active classifier, so both must be
        /// set before a lookup starts.
        /// </summary>
        public Func<PresenterId, IКлассификаторСЛукапомИПереключениемPresenter> ОКПД2PresenterCreator { get; set; }
        public Func<PresenterId, IКлассификаторСЛукапомИПереключениемPresenter> КТРУPresenterCreator { get; set; }


        public event EntityActionHandler<string> OnGetSearchText
        {
            add { классификаторSelectSingleControl.OnGetSearchText += value; }
            remove { классификаторSelectSingleControl.OnGetSearchText -= value; }
        }


        public bool IsCaptionVisible { get { return false; } }

        /// <summary>
        /// Min and max are the same size, so a layout host treats the control as having a fixed
        /// height.
        /// </summary>
        public Size MinSize => GetMinimumSize();

        public Size MaxSize => GetMaximumSize();

        public IDataSource<КлассификаторКода> КлассификаторКодаDataSource { get; }

        public IDataSource<string> DataSource
        {
            get { return _кодDs; }
        }

        public IDataSource<string> ОКПД2
        {
            get { return _окпд2Ds; }
        }

        public IDataSource<string> КТРУ
        {
            get { return _ктруDs; }
        }

        public void SetМедИзделиеIconVisible(bool visible)
        {
            labelControlMedIcon.Visible = visible;
        }

        public string GetОписание()
        {
            return классификаторSelectSingleControl.Value?.Описание;
        }

        /// <summary>
        /// The picker reports a code that belongs to another dictionary. Type Окпд2 switches to
        /// КТРУ, ПоискКтру switches to ОКПД2, and any other type keeps the classifier. A switch
        /// raises the classifier's ValueChanged, which resets both codes before StartLookup reruns
        /// the search for e.Code in the new dictionary.
        /// </summary>
        private void КлассификаторSelectSingleControl_ТребуетсяДругойСправочник(object sender, OpenКлассификаторEventArgs e)
        {
            switch (e.КлассификаторType)
            {
                case КлассификаторTypeEnum.Окпд2:
                    КлассификаторКодаDataSource.Value = КлассификаторКода.КТРУ;
                    break;
                case КлассификаторTypeEnum.ПоискКтру:
                    КлассификаторКодаDataSource.Value = КлассификаторКода.ОКПД2;
                    break;
            }
            классификаторSelectSingleControl.StartLookup(e.Code);
        }

        private IКлассификаторСЛукапомИПереключениемPresenter CreateLookup(PresenterId id)
        {
            // Any classifier other than ОКПД2 goes to the КТРУ creator.
            if (КлассификаторКодаDataSource.Value == КлассификаторКода.ОКПД2)
            {
                return ОКПД2PresenterCreator(id);
            }
            else
            {
                return КТРУPresenterCreator(id);
            }
        }

        /// <summary>
        /// ОКПД2 codes come from the actual dictionary as returned. A КТРУ lookup with no match or
        /// no code yields an element with code s and an empty description. An exception, or a
        /// classifier outside the switch, yields description "???". For example, an unknown КТРУ
        /// code "X" gives ("X", ""), while a service failure gives ("X", "???").
        /// </summary>
        private IЭлементСправочника GetЭлементСправочника(string s)
        {
            try
            {
                switch (КлассификаторКодаDataSource.Value)
                {
                    case КлассификаторКода.ОКПД2:
                        return _окпд2Service.Actual.GetЭлемент(s);
                    case КлассификаторКода.КТРУ:
                        var ктру = _поискКтруService.LookupКтруWoChars(s);
                        if (ктру?.Код == null)
                        {
                            return new ЭлементКлассификатора(s, "");
                        }
                        else
                        {
                            return ктру;
                        }
                }
            }
            catch
            {
            }

            return new ЭлементКлассификатора(s, "???");
        }

        /// <summary>
        /// Reads the active per-classifier source, so it matches the picker's code; any other
        /// classifier value gives null.
        /// </summary>
        private string GetКод()
        {
            switch (КлассификаторКодаDataSource.Value)
            {
                case КлассификаторКода.ОКПД2:
                    return _окпд2Ds.Value;
                case КлассификаторКода.КТРУ:
                    return _ктруDs.Value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Acts only on a КТРУ element with a non-blank code. A code that fails the КТРУ format
        /// keeps its code but loses its description. A valid code is looked up again, and a "???"
        /// result becomes an empty description. The picker is reassigned only when descriptions
        /// differ: a selected ("C", "") whose lookup finds "Name" is replaced by the found element.
        /// </summary>
        private void ПодставитьОписаниеКлассификатора()
        {
            var отобранныйКлассификатор = классификаторSelectSingleControl.Value;
            if (!ЭтоКтруСКодом(отобранныйКлассификатор))
                return;

            //очищаем описание не валидного по формату КТРУ
            if (!Окпд2илиКтруFormat.IsValidКТРУ(отобранныйКлассификатор.Код))
            {
                ОчиститьОписаниеКлассификатора(отобранныйКлассификатор);
                return;
            }

            //получаем элемент КТРУ для кода полного формата
            var сгенерированныйКлассификатор = GetЭлементСправочника(отобранныйКлассификатор.Код);
            if (сгенерированныйКлассификатор == null)
                return;

            //если описание не определено, формируем сгенерированный классификатор с пустым описанием
            if (сгенерированныйКлассификатор.Описание == "???")
                сгенерированныйКлассификатор = new ЭлементКлассификатора(отобранныйКлассификатор.Код, "");
            if (сгенерированныйКлассификатор.Описание == отобранныйКлассификатор.Описание)
                return;
            классификаторSelectSingleControl.Value = сгенерированныйКлассификатор;
        }

        /// <summary>
        /// Skips the assignment when the description is already empty, so the picker is not
        /// reassigned needlessly.
        /// </summary>
        private void ОчиститьОписаниеКлассификатора(IЭлементСправочника элемент)
        {
            if (!string.IsNullOrEmpty(элемент.Описание))
                классификаторSelectSingleControl.Value = new ЭлементКлассификатора(элемент.Код, "");
        }

        /// <summary>
        /// A null element or a blank code gives false.
        /// </summary>
        private bool ЭтоКтруСКодом(IЭлементСправочника элемент)
        {
            return КлассификаторКодаDataSource.Value == КлассификаторКода.КТРУ &&
                !string.IsNullOrWhiteSpace(элемент?.Код);
        }

        /// <summary>
        /// The nulls go through SetКтру and SetОкпд2, where only the active classifier's setter
        /// acts. ValueSet is then raised on DataSource, since DataSource cannot be written
        /// directly.
        /// </summary>
        public void ResetValues()
        {
            _ктруDs.Value = null;
            _окпд2Ds.Value = null;
            _кодDs.FireValueSet();
        }

        /// <summary>
        /// Assigning DataSource.Value throws.
        /// </summary>
        private void SetКод(string код)
        {
            throw new InvalidOperationException("Use ResetValues instead");
        }

        /// <summary>
        /// In WinForms a zero width in MinimumSize and MaximumSize leaves the width free, so only
        /// the height is pinned. Changed notifies subscribers that the limits moved.
        /// </summary>
        private void AdjustControlSize()
        {
            var size = CalcPreferedSize();

            MaximumSize = size;
            MinimumSize = size;

            Changed?.Invoke(this, EventArgs.Empty);
        }

        private Size CalcPreferedSize()
        {
            // With the designer's 20-pixel combo and no padding, the height becomes 20.
            return new Size(0, comboBoxEditСправочник.Size.Height + Padding.Vertical);
        }

        private Size GetMinimumSize()
        {
            return CalcPreferedSize();
        }

        private Size GetMaximumSize()
        {
            return CalcPreferedSize();
        }
    }
}
