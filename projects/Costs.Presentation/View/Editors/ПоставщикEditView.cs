/*
 * A modal Windows Forms editor for a supplier entity. It hands field display to an embedded
 * ПоставщикОсновныеСвойства control and editing logic to a ПоставщикEditor. The constructor builds
 * the child control, hides its supplier-directory section and initializes it with the UI factory.
 * It then creates the editor from this view, a UI mapper over this view, services from the factory
 * and a message view owned by this form. Every data-source property forwards to the child control,
 * so the mapper and editor reach the fields through this view. The child's fill-by-ИНН click is
 * re-raised as this view's own event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Tools;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Costs.Presentation.Forms.Справочники.Поставщик;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using Mirivex.Controls;

namespace Costs.Presentation.View.Editors
{
	public class ПоставщикEditView : EditorView, IПоставщикView, IEditorView, IEditorViewOk, IView, ISynchronizeInvoke, IWin32Window, IDisposable, IПоставщикMappingView, IКонтактноеЛицоView, IModalEditor<Поставщик>
	{
		private IContainer components;

		private ПоставщикОсновныеСвойства поставщикОсновныеСвойства1;

		/// <summary>
		/// Starts with an empty handler, so the forwarding lambda in the constructor can raise it
		/// with no null check even when nobody has subscribed.
		/// </summary>
		public event EventHandler ЗаполнитьПоИННClick = ((object a, EventArgs b) =>
		{
		});

		public event EventHandler ViewShown;

		/// <summary>
		/// Every property from here down to ТипОрганизации returns the child control's member of
		/// the same name. This lets the mapper and editor treat the view as the field source
		/// without knowing about the embedded control.
		/// </summary>
		public IDataSource<string> Наименование => поставщикОсновныеСвойства1.Наименование;

		public IDataSource<string> КраткоеНаименование => поставщикОсновныеСвойства1.КраткоеНаименование;

		public IDataSource<КонтактнаяИнформация> КонтактнаяИнформация => поставщикОсновныеСвойства1.КонтактнаяИнформация;

		public IDataSource<string> Руководитель => поставщикОсновныеСвойства1.Руководитель;

		public IDataSource<string> ЮридическийАдрес => поставщикОсновныеСвойства1.ЮридическийАдрес;

		public IDataSource<string> ФактическийАдрес => поставщикОсновныеСвойства1.ФактическийАдрес;

		public IDataSource<string> ПочтовыйИндекс => поставщикОсновныеСвойства1.ПочтовыйИндекс;

		public IDataSource<string> ОГРН => поставщикОсновныеСвойства1.ОГРН;

		public IDataSource<string> ИНН => поставщикОсновныеСвойства1.ИНН;

		public DataSourceWrapper<string> ОргПравоваяФормаWrapper => поставщикОсновныеСвойства1.ОргПравоваяФормаWrapper;

		public DataSourceWrapper<ГосударствоПоставщика> СтранаWrapper => поставщикОсновныеСвойства1.СтранаWrapper;

		public DataSourceWrapper<ТипОрганизацииПоставщика> ТипОрганизацииWrapper => поставщикОсновныеСвойства1.ТипОрганизацииWrapper;

		public IDataSource<bool> ИП => поставщикОсновныеСвойства1.ИП;

		public IDataSource<bool> Самозанятый => поставщикОсновныеСвойства1.Самозанятый;

		public IDataSource<bool?> Микропредприятие => поставщикОсновныеСвойства1.Микропредприятие;

		public IDataSource<bool> Филиал => поставщикОсновныеСвойства1.Филиал;

		public IDataSource<string> КПП => поставщикОсновныеСвойства1.КПП;

		public IDataSource<string> КппКрупнейшегоНалогоплательщика => поставщикОсновныеСвойства1.КппКрупнейшегоНалогоплательщика;

		public IDataSource<DateTime?> ДатаПостановкиНаУчет => поставщикОсновныеСвойства1.ДатаПостановкиНаУчет;

		public IDataSource<string> ОКТМО => поставщикОсновныеСвойства1.ОКТМО;

		public IDataSource<string> ОКПО => поставщикОсновныеСвойства1.ОКПО;

		public IDataSource<string> Имя => поставщикОсновныеСвойства1.Имя;

		public IDataSource<string> Фамилия => поставщикОсновныеСвойства1.Фамилия;

		public IDataSource<string> Отчество => поставщикОсновныеСвойства1.Отчество;

		public IDataSource<string> Телефон => поставщикОсновныеСвойства1.Телефон;

		public IDataSource<string> ЭлектроннаяПочта => поставщикОсновныеСвойства1.ЭлектроннаяПочта;

		public IDataSource<string> Факс => поставщикОсновныеСвойства1.Факс;

		public IDataSource<string> Дополнительно => поставщикОсновныеСвойства1.Дополнительно;

		public IDataSource<bool> УчреждениеУИС => поставщикОсновныеСвойства1.УчреждениеУИС;

		public IDataSource<bool> ОрганизацияИнвалидов => поставщикОсновныеСвойства1.ОрганизацияИнвалидов;

		public IDataSource<bool> СубъектМалогоПредпринимательства => поставщикОсновныеСвойства1.СубъектМалогоПредпринимательства;

		public IDataSource<bool> СубъектСреднегоПредпринимательства => поставщикОсновныеСвойства1.СубъектСреднегоПредпринимательства;

		public IDataSource<bool> СОНО => поставщикОсновныеСвойства1.СОНО;

		public IDataSource<string> КодНалогоплательщикаВСтранеРегистрации => поставщикОсновныеСвойства1.КодНалогоплательщикаВСтранеРегистрации;

		public IDataSource<string> АдресВСтранеРегистрации => поставщикОсновныеСвойства1.АдресВСтранеРегистрации;

		public IDataSource<string> EmailВСтранеРегистрации => поставщикОсновныеСвойства1.EmailВСтранеРегистрации;

		public IDataSource<string> ТелефонВСтранеРегистрации => поставщикОсновныеСвойства1.ТелефонВСтранеРегистрации;

		public IDataSource<Регион> Регион => поставщикОсновныеСвойства1.Регион;

		public DataSourceWrapper<Регион> РегионWrapper => поставщикОсновныеСвойства1.РегионWrapper;

		public IDataSource<string> ОКФС => поставщикОсновныеСвойства1.ОКФС;

		public DataSourceWrapper<string> ОКФСWrapper => поставщикОсновныеСвойства1.ОКФСWrapper;

		public IDataSource<string> КодСтраны => поставщикОсновныеСвойства1.КодСтраны;

		public DataSourceWrapper<string> КодСтраныWrapper => поставщикОсновныеСвойства1.КодСтраныWrapper;

		public IDataSource<string> ОргПравоваяФормаКод => поставщикОсновныеСвойства1.ОргПравоваяФормаКод;

		public IDataSource<ГосударствоПоставщика> Страна => поставщикОсновныеСвойства1.Страна;

		public IDataSource<ТипОрганизацииПоставщика> ТипОрганизации => поставщикОсновныеСвойства1.ТипОрганизации;

		/// <summary>
		/// Assigned once, at the end of the constructor. Mode, StartAdd and StartEdit all
		/// dereference it, so they are only usable after construction completes.
		/// </summary>
		private ПоставщикEditor поставщикEditor
		{
			get;
			set;
		}

		public EditorMode Mode => поставщикEditor.Mode;

		public ПоставщикEditView(IUIFactory ui)
		{
			InitializeComponent();
			// Re-raised with this view as sender, so subscribers see the edit view rather than the
			// inner control.
			поставщикОсновныеСвойства1.ЗаполнитьПоИННClick += ((object s, EventArgs a) =>
			{
				this.ЗаполнитьПоИННClick(this, EventArgs.Empty);
			});
			// InitializeComponent has just set this to true. This assignment runs afterwards and
			// wins, so swapping the two steps would leave the directory section visible.
			поставщикОсновныеСвойства1.СправочникПоставщиковVisible = false;
			// The child is initialized before the editor is created, so it is already set up when
			// the editor receives this view.
			поставщикОсновныеСвойства1.Init(ui);
			// The message view is given this form as its owner window, and the mapper wraps this
			// same view instance.
			поставщикEditor = new ПоставщикEditor(this, new ПоставщикUIMapper(this), ui.ServiceFactory.GetПоставщикService(), ui.ServiceFactory.GetSuppliersSearchRemoteService(), new MessageView((IWin32Window)this), ui.GetРегионыНсиService());
		}

		/// <summary>
		/// Returns whatever the editor's StartAdd produces; no extra handling is done here.
		/// </summary>
		public Поставщик StartAdd()
		{
			return поставщикEditor.StartAdd();
		}

		public Поставщик StartEdit(Поставщик entity)
		{
			return поставщикEditor.StartEdit(entity);
		}

		public void VisibleИП(bool visible)
		{
			поставщикОсновныеСвойства1.VisibleИП(visible);
		}

		public void VisibleСамозанятый(bool visible)
		{
			поставщикОсновныеСвойства1.VisibleСамозанятый(visible);
		}

		public void VisibleРеквизитыВСтранеРегистрации(bool visible)
		{
			поставщикОсновныеСвойства1.VisibleРеквизитыВСтранеРегистрации(visible);
		}

		/// <summary>
		/// Name this form passes to the EditorView base for the entity it edits.
		/// </summary>
		protected override string EntityName => "Поставщик";

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Raised after the base processing of Shown, and only when at least one handler is
			// attached. The event args are passed in the sender position and null in the args
			// position.
			if (this.ViewShown != null)
			{
				this.ViewShown(e, null);
			}
		}

		/// <summary>
		/// Only the designer container is released here, and only on explicit disposal; the base
		/// class handles the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The client area is 614 by 664. The button panel occupies the strip from y 619 down to
		/// the bottom, 45 high, and the properties control fills the rest. The two SetChildIndex
		/// calls run in order, so the properties control ends at index 0 and the button panel at
		/// index 1. WinForms docks the control at index 0 last, so the Fill control takes whatever
		/// space remains.
		/// </summary>
		private void InitializeComponent()
		{
			поставщикОсновныеСвойства1 = new Costs.Presentation.Forms.Справочники.Поставщик.ПоставщикОсновныеСвойства();
			((ISupportInitialize)buttonPanel).BeginInit();
			((Control)(object)buttonPanel).SuspendLayout();
			((Control)(object)this).SuspendLayout();
			((Control)(object)buttonPanel).Location = new System.Drawing.Point(0, 619);
			((Control)(object)buttonPanel).Size = new System.Drawing.Size(614, 45);
			((Control)(object)поставщикОсновныеСвойства1).Dock = DockStyle.Fill;
			((Control)(object)поставщикОсновныеСвойства1).Location = new System.Drawing.Point(0, 0);
			((Control)(object)поставщикОсновныеСвойства1).Name = "поставщикОсновныеСвойства1";
			((Control)(object)поставщикОсновныеСвойства1).Size = new System.Drawing.Size(614, 619);
			((Control)(object)поставщикОсновныеСвойства1).TabIndex = 1000;
			поставщикОсновныеСвойства1.СправочникПоставщиковVisible = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			((Form)(object)this).ClientSize = new System.Drawing.Size(614, 664);
			((Control)(object)this).Controls.Add((Control)(object)поставщикОсновныеСвойства1);
			((Form)(object)this).MinimumSize = new System.Drawing.Size(630, 703);
			((Control)(object)this).Name = "ПоставщикEditView";
			((Control)(object)this).Controls.SetChildIndex((Control)(object)buttonPanel, 0);
			((Control)(object)this).Controls.SetChildIndex((Control)(object)поставщикОсновныеСвойства1, 0);
			((ISupportInitialize)buttonPanel).EndInit();
			((Control)(object)buttonPanel).ResumeLayout(false);
			((Control)(object)buttonPanel).PerformLayout();
			((Control)(object)this).ResumeLayout(false);
		}
	}
}
