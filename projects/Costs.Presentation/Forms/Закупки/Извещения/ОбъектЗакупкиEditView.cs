/*
 * Editing form for one purchase object that exposes its name, quantity, unit of measure,
 * classifier, classifier code and characteristics as data sources through the editor and mapping
 * view interfaces. The constructor wraps the designer controls in validating data sources and
 * connects the classifier switch to its services and presenter factories. It also builds a dialog
 * controller for the characteristics. Because the dialog's editor factory reads the current
 * classifier, code, purchase method and Editor when the dialog opens, Editor must be assigned
 * before then.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public partial class ОбъектЗакупкиEditView : EditorView, IОбъектЗакупкиEditorView, IОбъектЗакупкиMappingView
    {
        private DialogDataSourceController<ХарактеристикиVm> _характеристикиDialogDataSourceController;
        private LambdaDataSource<ICollection<Domain.Характеристики.ХарактеристикаОбъектаЗакупки>> _характеристикиDs;
        private LambdaDataSource<string> _ОКПД2_КТРУDs;
        /// <summary>
        /// Subscriptions are passed straight to the KTRU sub-control's ValueChanged, so this class
        /// keeps no handler list of its own.
        /// </summary>
        public event ValueActionHandler<string> SwitchControlКТРУValueChanged
        {
            add => классификаторКодаSwitchControl.КТРУ.ValueChanged += value;
            remove => классификаторКодаSwitchControl.КТРУ.ValueChanged -= value;
        }

        public IDataSource<string> Наименование { get; }
        public IDataSource<decimal?> Количество { get; }
        public IDataSource<Domain.ReadonlyСправочники.ЕдиницаИзмерения> ЕдиницаИзмерения { get; }
        public IDataSource<КлассификаторКода> КлассификаторКода => классификаторКодаSwitchControl.КлассификаторКодаDataSource;
        public IDataSource<string> ОКПД2_КТРУ => _ОКПД2_КТРУDs;
        public IDataSource<ICollection<Domain.Характеристики.ХарактеристикаОбъектаЗакупки>> Характеристики => _характеристикиDs;
        public ОбъектЗакупкиEditor Editor { get; internal set; }

        public ОбъектЗакупкиEditView(
            IUIFactory uiFactory,
            IDataSource<СпособЗакупки> способЗакупки)
        {
            InitializeComponent();

            // An empty name is accepted, and text longer than 4000 characters fails validation.
            Наименование = new StringDataSourceEx(memoEditНаименование)
                .CanBeEmpty()
                .ValidateMaxLength(4000, "Максимальное количество знаков 4000.");
            Количество = new DecimalDataSource(textEditКоличество, defaultValue: 0)
                .OnlyPositive()
                .Precision(11);
            ЕдиницаИзмерения = uiFactory.CreateЕдиницаИзмеренияController(единицаИзмеренияLookupControl, true);

            // The services are supplied here, before the presenter creators are assigned in the
            // lines below.
            классификаторКодаSwitchControl.Init(uiFactory.ServiceFactory.GetПоискКТРУService(), uiFactory.ServiceFactory.GetОкпд2Service());
            классификаторКодаSwitchControl.ОКПД2PresenterCreator = id => uiFactory.CreateОКПД2_КПЕС2008Presenter(id);
            классификаторКодаSwitchControl.КТРУPresenterCreator = id => uiFactory.CreateПоискКТРУPresenter(id);

            // Both reads and writes go through helpers that pick the KTRU or OKPD2 field from the
            // current classifier.
            _ОКПД2_КТРУDs = new LambdaDataSource<string>(GetОКПД2_КТРУ, SetОКПД2_КТРУ);

            // This is worked out once, at construction, so later changes to the purchase method do
            // not update it.
            var инструкцияХарактеристикиОбязательна = !способЗакупки.Value.IsEZT2020();

            // The factory lambda runs each time the dialog opens, so it uses the KTRU code,
            // classifier and edited object current at that moment. The formatter builds the
            // description from the characteristics and passes true in its last argument only when
            // the classifier is KTRU.
            _характеристикиDialogDataSourceController = new DialogDataSourceController<ХарактеристикиVm>(
                dialogDataSourceViewХарактеристики,
                () => uiFactory.CreateХарактеристикиVmEditor(
                    классификаторКодаSwitchControl.КТРУ.Value,
                    КлассификаторКода.Value,
                    инструкцияХарактеристикиОбязательна,
                    new СпецификацияЗакупкиValidationContext()
                    {
                        isEzt = способЗакупки.Value?.IsEZT2020() == true,
                        isЕППростой = способЗакупки.Value?.IsЕППростой() ?? false
                    },
                    Editor.GetEditedObject().ToСпецификацияЗакупки()),
                x => Presenters.Editors.СпецификацияЗакупкиEditor.GetОписаниеХарактеристик(x.Характеристики, true, КлассификаторКода.Value == Domain.КлассификаторКода.КТРУ));

            // The setter copies the incoming collection into a new list and records the classifier
            // and code current at that moment. Set the classifier and code first, or the view
            // model will hold the old ones.
            _характеристикиDs = new LambdaDataSource<ICollection<Domain.Характеристики.ХарактеристикаОбъектаЗакупки>>(
                () => _характеристикиDialogDataSourceController.Value.Характеристики,
                x => _характеристикиDialogDataSourceController.Value = new ХарактеристикиVm()
                {
                    Характеристики = x.ToList(),
                    Классификатор = КлассификаторКода.Value,
                    КодКтруИлиОкпд = ОКПД2_КТРУ.Value
                }
            );

            // The characteristics editor is enabled only while KTRU is selected. A call to
            // SetDialogDataSourceViewХарактеристикиEnabled stays in force only until the next
            // classifier change.
            КлассификаторКода.ValueChanged += (s, e) =>
            {
                dialogDataSourceViewХарактеристики.Enabled = КлассификаторКода.Value == Domain.КлассификаторКода.КТРУ;
            };
        }

        public void SetDialogDataSourceViewХарактеристикиEnabled(bool enabled)
        {
            dialogDataSourceViewХарактеристики.Enabled = enabled;
        }

        public void SetKtru(Domain.ReadonlyСправочники.КТРУ ктру)
        {
            классификаторКодаSwitchControl.SetKtru(ктру);
        }

        /// <summary>
        /// For example, with classifier КТРУ this returns the KTRU field. Any other value, null
        /// included, returns the OKPD2 field.
        /// </summary>
        private string GetОКПД2_КТРУ()
        {
            if (КлассификаторКода.Value == Domain.КлассификаторКода.КТРУ)
            {
                return классификаторКодаSwitchControl.КТРУ.Value;
            }
            else
            {
                return классификаторКодаSwitchControl.ОКПД2.Value;
            }
        }

        /// <summary>
        /// The value is routed the same way as in the getter, so a write made before any KTRU
        /// selection lands in the OKPD2 field.
        /// </summary>
        private void SetОКПД2_КТРУ(string value)
        {
            if (КлассификаторКода.Value == Domain.КлассификаторКода.КТРУ)
            {
                классификаторКодаSwitchControl.КТРУ.Value = value;
            }
            else
            {
                классификаторКодаSwitchControl.ОКПД2.Value = value;
            }
        }
    }
}
