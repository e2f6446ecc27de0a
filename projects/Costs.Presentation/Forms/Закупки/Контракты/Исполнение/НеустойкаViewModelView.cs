using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mirivex.Controls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	/// <summary>
	/// Представление для формы неустойки.
	/// </summary>
	internal class НеустойкаViewModelView : EditorView, IНеустойкаViewModelView, IИИДокументViewModelView
	{
            /// <summary>
            /// Lookup data source for the execution-record selector; it is created in the
            /// constructor after InitializeComponent, because it wraps the lookup control that
            /// InitializeComponent builds.
            /// </summary>
            LookupEditDataSource<ИИComboItem> информацияОбИсполненииLookupControlDs;

/// <summary>
/// Создаёт экземпляр представления для формы редактирования неустойки
/// </summary>
/// <param name="checkFileSize">Выполнять ли контроль максимального размера загружаемого файла</param>
/// <param name="fileService">Сервис работы с файлами</param>
/// <param name="formManager">Менеджер форм</param>
/// <param name="многоЭтапов">Множественные этапы или нет</param>
/// <param name="getИИForNewDocument">Функция определения ИИ, к которой относился бы создаваемый документ</param>
/// <param name="ииComboItemsProvider">Источник элементов списка информации об исполнении</param>
/// <param name="getЭтапCaption">Функция получения заголовка этапа</param>
public НеустойкаViewModelView(
	Boolean checkFileSize,
		Costs.ClientApi.ExternalServices.Interfaces.IFileService fileService,
		Costs.Presentation.Forms.FormManagers.FormManager formManager,
	Boolean многоЭтапов,
	Func<(Costs.Domain.Контракты.ИнформацияОбИсполнении инфоИсп, Boolean search)> getИИForNewDocument,
	Func<IList<ИИComboItem>> ииComboItemsProvider,
	Func<Costs.Domain.Контракты.ИнформацияОбИсполнении,String> getЭтапCaption
	)
{
	InitializeComponent();

	// Заголовок кнопки подтверждения
	OkCaption = OkButtonCaption.OK;
	
	// Настройки отображения представления при сохранении формы/завершении работы 
	ConfigurationRegistry.Register(this.неустойкаControl1);
	
	// The editor control must be initialised with the file service and size check before the
	// presenter is created, since the presenter drives this control through НеустойкаView.
	this.неустойкаControl1.Init(checkFileSize,fileService,formManager);

	// The item list is not fetched here; the provider delegate is kept by the data source and
	// supplies the execution-record entries when it is read.
	информацияОбИсполненииLookupControlDs = new LookupEditDataSource<ИИComboItem>(
	ииComboItemsProvider
	,информацияОбИсполненииLookupControl);
	// The presenter is created last, once both НеустойкаView and ИнформацияОбИсполнении return
	// ready objects, because it receives this view and reads from them.
	Presenter = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.НеустойкаViewModelPresenter(
		view: this,
		getИИForNewDocument: getИИForNewDocument,
		многоЭтапов: многоЭтапов,
		getЭтапCaption: getЭтапCaption);
}

#region Презентер

/// <summary>
/// Презентер формы
/// </summary>
internal НеустойкаViewModelPresenter Presenter
{
	get;
}

#endregion

/// <summary>
/// Наименование сущности в форме редактирования
/// </summary>	
protected override String EntityName
{
	get
	{
		return "Неустойка";
	}
}

#region IНеустойкаViewModelView implementation

/// <summary>
/// Представление неустойки
/// </summary>	
public Costs.Presentation.UIMappings.IНеустойкаMappingView НеустойкаView
{
	get { return this.неустойкаControl1; }
}

#endregion
#region IИИДокументViewModelView implementation

/// <summary>
/// Информация об исполнении
/// </summary>	
public Mirivex.UICommon.IDataSource<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem> ИнформацияОбИсполнении
{
	get { return информацияОбИсполненииLookupControlDs; }
}

#endregion

/// <summary>
/// Выполняет определяемые приложением задачи, связанные с удалением,
/// высвобождением или сбросом неуправляемых ресурсов.
/// </summary>
/// <param name="disposing">Признак: требуется ли высвобождать управляемые ресурсы.</param>
protected override void Dispose(bool disposing)
{
	// Only the designer container is disposed here; child controls are released through
	// base.Dispose.
	if (disposing && (components != null)) { components.Dispose(); }
	base.Dispose(disposing);
}

#region Кода, автоматически созданный конструктором форм Windows
/// <summary>
/// Требуемый метод для поддержки конструктора — не изменяйте 
/// содержимое этого метода с помощью редактора кода.
/// </summary>
private void InitializeComponent()
{
	this.неустойкаControl1 = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.НеустойкаControl();
	this.информацияОбИсполненииLookupControl = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ИИLookupControl();
	((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
	this.buttonPanel.SuspendLayout();
	this.SuspendLayout();
	// 
	// buttonPanel
	// 
	this.buttonPanel.Controls.Add(this.информацияОбИсполненииLookupControl);
	this.buttonPanel.Location = new System.Drawing.Point(0, 466);
	this.buttonPanel.Size = new System.Drawing.Size(620, 45);
	this.buttonPanel.Controls.SetChildIndex(this.информацияОбИсполненииLookupControl, 0);
	// 
	// неустойкаControl1
	// 
	this.неустойкаControl1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom|AnchorStyles.Left)
                | AnchorStyles.Right);
	this.неустойкаControl1.Location = new System.Drawing.Point(13, 13);
	this.неустойкаControl1.MinimumSize = new System.Drawing.Size(582, 383);
	this.неустойкаControl1.Name = "неустойкаControl1";
	this.неустойкаControl1.Size = new System.Drawing.Size(595, 449);
	this.неустойкаControl1.TabIndex = 4;
	// 
	// информацияОбИсполненииLookupControl
	// 
	this.информацияОбИсполненииLookupControl.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right);
	this.информацияОбИсполненииLookupControl.DisplayChooseButton = false;
	this.информацияОбИсполненииLookupControl.Location = new System.Drawing.Point(13, 11);
	this.информацияОбИсполненииLookupControl.Margin = new System.Windows.Forms.Padding(0);
	this.информацияОбИсполненииLookupControl.MaximumSize = new System.Drawing.Size(360, 20);
	this.информацияОбИсполненииLookupControl.MinimumSize = new System.Drawing.Size(360, 20);
	this.информацияОбИсполненииLookupControl.Name = "информацияОбИсполненииLookupControl";
	this.информацияОбИсполненииLookupControl.SelectedItem = null;
	this.информацияОбИсполненииLookupControl.ShowToolTips = false;
	this.информацияОбИсполненииLookupControl.Size = new System.Drawing.Size(360, 20);
	this.информацияОбИсполненииLookupControl.SupressChangeEventOnAssign = false;
	this.информацияОбИсполненииLookupControl.SupressRedundantEventOnSelect = false;
	this.информацияОбИсполненииLookupControl.TabIndex = 1;
	this.информацияОбИсполненииLookupControl.ToolTipController = null;
	// 
	// НеустойкаViewModelView
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize = new System.Drawing.Size(620, 511);
	this.Controls.Add(this.неустойкаControl1);
	this.MinimumSize = new System.Drawing.Size(636, 550);
	this.Name = "НеустойкаViewModelView";
	this.Text = "Неустойки (штрафы, пени)";
	this.Controls.SetChildIndex(this.buttonPanel, 0);
	this.Controls.SetChildIndex(this.неустойкаControl1, 0);
	((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
	this.buttonPanel.ResumeLayout(false);
	this.buttonPanel.PerformLayout();
	this.ResumeLayout(false);
}

/// <summary>
/// Обязательная переменная конструктора.
/// </summary>
private System.ComponentModel.IContainer components = null;

/// <summary>
/// Элемент управления неустойки
/// </summary>
private НеустойкаControl неустойкаControl1;

/// <summary>
/// ИИ информации об исполнении
/// </summary>
private ИИLookupControl информацияОбИсполненииLookupControl;
#endregion
	}
}
