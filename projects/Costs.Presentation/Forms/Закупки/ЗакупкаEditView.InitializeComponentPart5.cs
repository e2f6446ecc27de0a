/*
 * Finishes building the purchase editing form. It adds the eight bar dock controls to the form and
 * sets its margin, minimum size, name and caption. It then calls EndInit on each DevExpress
 * editor, layout item and bar manager, and ResumeLayout(false) on each tab page and layout
 * control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Decree;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.Services.Interfaces;
using Costs.Domain.Справочники;
using Costs.Forms;
using Costs.Forms.Закупки;
using Costs.Models;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using DevExpress.Data.Helpers;
using DevExpress.Spreadsheet.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraScheduler.Drawing.Themes;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Unity;
using BarItem = DevExpress.XtraBars.BarItem;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;

namespace Costs.Forms.Закупки
{
    public partial class ЗакупкаEditView : EditorViewBase, IЗакупкаEditView, 
        IЗакупкаMappingView,
        IПланированиеЗакупкиView,
        IПланированиеЗакупкиMappingView,
        IПроведениеЗакупкиMappingView,
        IИнформацияОбИнтеграцииСООСEditView,
        IИнформацияОбИнтеграцииСООСMappingView,
        IBusEventListener<EntityChangedEventArgs<Заказчик>>,
        IBusEventListener<EntityChangedEventArgs<Поставщик>>,
        IBusEventListener<SomeEntityDeletedEvent<ПлатежныеРеквизитыЗаказчика>>,
        IBusEventListener<EntityChangedEventArgs<ПлатежныеРеквизитыЗаказчика>>,
        IBusEventListener<ValidationInfoRowEvent>
    {
        /// <summary>
        /// ResumeLayout(false) resumes layout without running a pass for each container. The final
        /// PerformLayout then arranges the whole form once, after every EndInit has run.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.MinimumSize = new System.Drawing.Size(922, 726);
            this.Name = "ЗакупкаEditView";
            this.Text = "Заключение контракта";
            this.Title = "Заключение контракта";
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.запросЦенTabPage.ResumeLayout(false);
            this.xtraTabPageИнфоОЗакупке.ResumeLayout(false);
            this.xtraTabPageИзвещение.ResumeLayout(false);
            this.контрактTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            this.контрактУпрощенныйTabPage.ResumeLayout(false);
            this.xtraTabPageИсполнение.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlИсполнениеTab)).EndInit();
            this.layoutControlИсполнениеTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспВнутрНомер.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспРегНом.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспДатаКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСтатусИсполнения.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспИнн.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспНомерКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспПоставщик.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОплачено.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПоставлено.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЗаключено.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОплаченоСУчетомВозвратов.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИспВнутрНомер)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОплаченоСУчетомВозвратов)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтатусИсполнения)).EndInit();
            this.файлыXtraTabPage.ResumeLayout(false);
            this.xtraTabPageУведомления.ResumeLayout(false);
            this.xtraTabPageЕИС.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditПриостановитьЗагрузку.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl9)).EndInit();
            this.layoutControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерВРамкахППЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерПз.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.номерВРамкахППГTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерПозицииВПланГрафикеTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxНомерПГ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.икзTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСвязьСПгг)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерЗакупкиВРамказППГlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерЗакупкиВРамкахППГemptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.реестровыйНомерTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.реестровыйНомерКонтрактаTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroupЕисTabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСвязьСПз)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЗагрузкаИзЕис)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОтправкаВЕис)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСвязьСПг)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерЗакупки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерЗакупкиHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).EndInit();
            this.xtraTabPageФк.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.topLayoutControl)).EndInit();
            this.topLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditОснование.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОсновныеСвойстваЗакупки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.заказчикLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпособЗакупки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПроверить)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ответственноеЛицоLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.основаниеЗаключенияLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпособLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОснованиеЗаключенияLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОтветственноеЛицоLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxЗагрузитьИзвещение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxЗагрузитьПроведение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxЗагрузитьКонтракт.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxЗагрузитьИсполнение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
