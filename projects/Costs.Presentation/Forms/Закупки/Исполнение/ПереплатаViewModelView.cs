/*
 * Editor view for a ПереплатаИВозвратПереплатыCollections document, showing its overpayments and
 * refunds as one list of ПереплатаGridRow items. The constructor builds the single-item editor
 * with its presenter, then the list presenter. It then exposes the entity through a
 * LambdaDataSource: the setter flattens the entity into grid rows, and the getter rebuilds the
 * entity's contents from the rows currently in the list. The same entity instance is kept, cleared
 * and refilled in place rather than replaced.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Переплата.VmEditors.Editors;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.UIMappings;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	public partial class ПереплатаViewModelView: Mirivex.Controls.EditorView, IИИДокументViewModelView
	{
		/// <summary>
		/// Backs the explicit ИнформацияОбИсполнении interface member; its items come from
		/// ииComboItemsProvider and it drives the lookup control in the button panel.
		/// </summary>
		private LookupEditDataSource<ИИComboItem> _информацияОбИсполненииLookupEditDataSource;
		internal ПереплатаViewModelPresenter Presenter { get; }
		internal IDataSource<Domain.Контракты.Исполнение.ПереплатаИВозвратПереплатыCollections> ПереплатаИВозвратПереплатыCollections { get; }

		Mirivex.UICommon.IDataSource<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem> IИИДокументViewModelView.ИнформацияОбИсполнении => _информацияОбИсполненииLookupEditDataSource;

		/// <summary>
		/// The getter works on this instance, so a value must be set through the data source before
		/// one is read.
		/// </summary>
		Domain.Контракты.Исполнение.ПереплатаИВозвратПереплатыCollections _переплатаИВозвратПереплатыCollections;
		Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаListPresenter _переплатаListPresenter;
		Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаPresenter _переплатаPresenter;

		internal ПереплатаViewModelView(bool многоЭтапов, Func<(ИнформацияОбИсполнении ии, bool allowSelectAnotherИнформацияОбИсполнении)> getИИForNewDocument,
			Func<ИнформацияОбИсполнении, string> getЭтапCaption, Func<IList<ИИComboItem>> ииComboItemsProvider)
		{
			// Must run first so that переплатаListControl and информацияОбИсполненииLookupControl
			// exist before the presenters and data sources take them.
			InitializeComponent();
			var переплатаEditor = new Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаEditor();
			var переплатаUIMapper = new Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаUIMapper(переплатаEditor);
			_переплатаPresenter = new Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаPresenter(переплатаEditor, переплатаUIMapper);

			// The factory always returns the same _переплатаPresenter, so the list shares one item
			// editor.
			_переплатаListPresenter = new Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаListPresenter(переплатаListControl, () => _переплатаPresenter, true);
			ПереплатаИВозвратПереплатыCollections = new LambdaDataSource<Domain.Контракты.Исполнение.ПереплатаИВозвратПереплатыCollections>(GetПереплатаИВозвратПереплатыCollections, SetПереплатаИВозвратПереплатыCollections);
			_информацияОбИсполненииLookupEditDataSource = new LookupEditDataSource<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem>(ииComboItemsProvider, информацияОбИсполненииLookupControl);
			// Created last because ПереплатаViewModelUiMapper reads both data sources in its
			// constructor; created earlier, it would bind nulls.
			Presenter = new ПереплатаViewModelPresenter(this, getИИForNewDocument, многоЭтапов, getЭтапCaption);
		}

		/// <summary>
		/// Scratch list used in both directions of conversion; each direction clears it first.
		/// </summary>
		System.Collections.Generic.List<Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаGridRow> _переплатаGridRowList = new System.Collections.Generic.List<Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаGridRow>();

		Domain.Контракты.Исполнение.ПереплатаИВозвратПереплатыCollections GetПереплатаИВозвратПереплатыCollections()
		{
			FillПереплатаИВозвратПереплатыCollections();
			return _переплатаИВозвратПереплатыCollections;
		}

		/// <summary>
		/// Stores the instance, rebuilds the rows and pushes them to the list presenter; for
		/// example, an entity with 2 ВозвратыПереплат and 1 Переплаты gives 3 rows, the two refunds
		/// first.
		/// </summary>
		void SetПереплатаИВозвратПереплатыCollections(Domain.Контракты.Исполнение.ПереплатаИВозвратПереплатыCollections переплатаИВозвратПереплатыCollections)
		{
			_переплатаИВозвратПереплатыCollections = переплатаИВозвратПереплатыCollections;
			FillПереплатаИВозвратПереплатыGridRowList();
			_переплатаListPresenter.SetValue(_переплатаGridRowList, true);
		}

		void FillПереплатаИВозвратПереплатыGridRowList()
		{
			_переплатаGridRowList.Clear();
			foreach (var item in _переплатаИВозвратПереплатыCollections.ВозвратыПереплат)
			{
				_переплатаGridRowList.Add(new Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаGridRow(item));
			}
			foreach (var item in _переплатаИВозвратПереплатыCollections.Переплаты)
			{
				_переплатаGridRowList.Add(new Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаGridRow(item));
			}
		}

		void FillПереплатаИВозвратПереплатыCollections()
		{
			_переплатаGridRowList.Clear();
			// Rows come from the list presenter's current value, so edits made in the grid are the
			// ones written back.
			_переплатаGridRowList.AddRange(_переплатаListPresenter.CollectionDataSource.Value);
			_переплатаИВозвратПереплатыCollections.Clear(); // не удаляем строку _ПереплатаИВозвратПереплатыCollections = new ПереплатаИВозвратПереплатыCollections() иначе полетят ссылки в архитектуре
			foreach (var item in _переплатаGridRowList)
			{
				// Each row's Наименование picks the collection, and a row matching neither value
				// is dropped. A row with no domain object gets a new one built from its Сумма and
				// Дата; otherwise its existing object is re-added. For example, rows [Переплата
				// without an object, Переплата with one, ВозвратПереплаты with one] give two
				// Переплаты and one refund.
				if (item.Наименование == НаименованиеType.Переплата)
				{
					if (item.ПереплатаИлиВозвратПереплаты == null)
					{
						_переплатаИВозвратПереплатыCollections.AddПереплата(new Domain.Контракты.Исполнение.Переплата { Сумма = item.Сумма, Дата = item.Дата });
					}
					else
					{
						// The cast relies on the row's object matching its Наименование.
						_переплатаИВозвратПереплатыCollections.AddПереплата((Domain.Контракты.Исполнение.Переплата)item.ПереплатаИлиВозвратПереплаты);
					}
				}
				if (item.Наименование == НаименованиеType.ВозвратПереплаты)
				{
					if (item.ПереплатаИлиВозвратПереплаты == null)
					{
						_переплатаИВозвратПереплатыCollections.AddВозвратПереплаты(new Domain.Контракты.Исполнение.ВозвратПереплаты { Сумма = item.Сумма, Дата = item.Дата });
					}
					else
					{
						_переплатаИВозвратПереплатыCollections.AddВозвратПереплаты((Domain.Контракты.Исполнение.ВозвратПереплаты)item.ПереплатаИлиВозвратПереплаты);
					}
				}
			}
		}
	}
}
