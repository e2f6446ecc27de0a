/*
 * Links the list control to SimpleFillValueObjectListPresenter. The constructor subscribes to the
 * view's events and re-raises them with the presenter as sender. Grid columns are rebuilt whenever
 * the заказчик data source changes, and they are also built once straight away. Action buttons are
 * updated on selection changes and when СвязиПрогружены is raised. The base class's OnObject*
 * hooks are overridden to raise the matching public events.
 */
using System;
using System.Collections.Generic;
using Costs.Controls;
using Costs.Domain.ПЗ223;
using Costs.Infrastructure.Настройки;
using Mirivex.UICommon;
using Costs.Domain;
using Mirivex.Domain;
using Mirivex.Presentation.ListPresenters;
using Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
	public class ПозицииПланаЗакупок223ListPresenter : SimpleFillValueObjectListPresenter<ПозицияПланаЗакупок223>, IПозицииПланаЗакупок223ListPresenter
	{
		private readonly IMessageView messageView;
		private readonly IПозицииПланаЗакупок223ListControl listView;
		private readonly IDataSource<Заказчик> заказчикDataSource;
		private readonly IModuleSettings settings;
        
		
		/// <summary>
		/// Year source kept so it can be passed to InitializeColumns on every column rebuild.
		/// </summary>
		private IDataSource<int> Год { get; set; }

		public event ObjectHandler<ПозицияПланаЗакупок223> ObjectAdded = delegate { };
		public event ObjectHandler<ПозицияПланаЗакупок223> ObjectUpdated = delegate { };
		public event ObjectHandler<ПозицияПланаЗакупок223> ObjectRemoved = delegate { };
		public event ObjectHandler<IList<ПозицияПланаЗакупок223>> ObjectsRemoved = delegate { };

		public event ObjectHandler<ПозицияПланаЗакупок223> РедактироватьНесколькоClick = delegate { };
		public event EventHandler СкопироватьНаДругойГодClick = delegate { };
		public event EventHandler RefreshClick = delegate { };
		public event EventHandler СвязиПрогружены = delegate { };

		public ПозицииПланаЗакупок223ListPresenter(IПозицииПланаЗакупок223ListControl listView, IMessageView messageView,
			Func<IModalExtendedEditor<ПозицияПланаЗакупок223>> editorProvider,
			bool allowEditPositions, bool allowCreateИзвещение,
			IDataSource<Заказчик> заказчикDataSource, IDataSource<int> год, IModuleSettings settings)
			: base(listView, () => editorProvider(), allowEditPositions)
		{
			this.listView = listView;
			this.messageView = messageView;
			this.заказчикDataSource = заказчикDataSource;
			this.settings = settings;
			// Refresh goes through RefreshClicked, which reloads the grid before outside handlers
			// run.
			listView.RefreshClick += (sender, args) => RefreshClicked(this, args);
			// SelectedValue is read at click time, so handlers get the item selected at that
			// moment.
			listView.РедактироватьНесколькоClick += (sender, args) => РедактироватьНесколькоClick(this, listView.SelectedValue);
			listView.СкопироватьНаДругойГодClick += (sender, args) => СкопироватьНаДругойГодClick(this, args);
			listView.AllowCreateИзвещение = allowCreateИзвещение;
			Год = год;
			// The subscription and the direct call below give a column build now and again on
			// every заказчик change.
			заказчикDataSource.ValueChanged += UpdateViewColumns;
			// These handlers run in the order they were added: the grid is reloaded first, then
			// the button states are updated from the new selection.
			СвязиПрогружены += (sender, args) => listView.Invalidate();
			СвязиПрогружены += (sender, args) => UpdateActions();
			ValueSelectionChanged += (sender, args) => UpdateActions();
			// UpdateViewColumns does not read its event args, so this state only serves to build a
			// valid call for the first column setup.
			var stateЗаказчик = заказчикDataSource.IsValid ? ValueState<Заказчик>.Valid(заказчикDataSource.Value) : ValueState<Заказчик>.NotValid("", заказчикDataSource.Value);
			UpdateViewColumns(this, new ValueEventArgs<Заказчик>(stateЗаказчик));
		}

		private void RefreshClicked(object sender, EventArgs args)
		{
			listView.Invalidate();

			RefreshClick(this, args);
		}

		private void UpdateViewColumns(object sender, ValueEventArgs<Заказчик> e)
		{
			listView.InitializeColumns(Год, settings);
		}

		private void UpdateActions()
		{
			// РедактироватьНесколько is enabled only while a row is selected. When nothing is
			// selected, the three notice actions are hidden as one flag set, which touches only
			// those that have a registered button.
			listView.SetActionEnabled(ПозицииПланаЗакупок223ListControlActions.РедактироватьНесколько, listView.SelectedValue != null);

			if (listView.SelectedValue == null)
			{
				listView.SetActionVisibility(ПозицииПланаЗакупок223ListControlActions.СоздатьИзвещениеИлиКонтракт
					| ПозицииПланаЗакупок223ListControlActions.ОткрытьИзвещение
					| ПозицииПланаЗакупок223ListControlActions.ИзменитьИзвещение,
					false);
				return;
			}
		}

		protected override void OnObjectAdded(ObjectEventArgs<ПозицияПланаЗакупок223> e)
		{
			ObjectAdded(this, e);
		}

		protected override void OnObjectUpdated(ObjectEventArgs<ПозицияПланаЗакупок223> e)
		{
			ObjectUpdated(this, e);
		}

		protected override void OnObjectRemoved(ObjectEventArgs<ПозицияПланаЗакупок223> e)
		{
			ObjectRemoved(this, e);
		}

		/// <summary>
		/// Adds no behaviour: removal checks stay with the base class and no event is raised here.
		/// </summary>
		protected override void OnObjectsRemoving(CancelObjectListEventArgs<ПозицияПланаЗакупок223> e)
		{
			base.OnObjectsRemoving(e);
		}

		/// <summary>
		/// Re-raises the batch removal with the presenter as sender, separately from the
		/// single-item ObjectRemoved event.
		/// </summary>
		protected override void OnObjectsRemoved(ObjectEventArgs<IList<ПозицияПланаЗакупок223>> e)
		{
			ObjectsRemoved(this, e);
		}
	}
}
