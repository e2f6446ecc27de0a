/*
 * Presenter for a classifier view that runs either as a lookup with preselected elements or as a
 * plain dictionary, shown modally or in a tab as the view decides. It relays the view's element
 * choice and open-classifier requests as its own events and forces a garbage collection when the
 * view closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
	public class КлассификаторPresenter
		: BasePresenter,
		  IКлассификаторСЛукапомИПереключениемPresenter,
		  IКлассификаторСЛукапомPresenter,
		  IКлассификаторСПереключениемPresenter
	{
		private readonly IКлассификаторView view;
		public event ObjectHandler<List<IЭлементСправочника>> ЭлементChosen;
		public bool IsModal { get { return view.IsModal; } }
		/// <summary>
		/// The empty delegate lets the constructor's relay raise this event without a null check.
		/// </summary>
		public event EventHandler<OpenКлассификаторEventArgs> ViewOnOpenКлассификаторClicked = delegate { };

		public КлассификаторPresenter(PresenterId id, IКлассификаторView view)
			: base(id, view)
		{
			this.view = view;
			view.ЭлементChosen += ViewOnЭлементChoosed;
			view.OpenКлассификаторClicked += (s, e) => ViewOnOpenКлассификаторClicked(this, e);
			view.Closed += (s, e) => GC.Collect();
		}

		private void ViewOnЭлементChoosed(object sender, ObjectEventArgs<List<IЭлементСправочника>> objectEventArgs)
		{
			if (ЭлементChosen != null)
			{
				ЭлементChosen(this, objectEventArgs);
			}
		}

		public void CloseView()
		{
			view.Hide();
			view.Close();
		}

		public void RunAsLookup(List<IЭлементСправочника> elems, string searchText = null)
		{
			view.SetLookupMode(true);
			if (!OnOpening())
			{
				return;
			}
			// All is true for an empty list, so search text is applied when nothing real is
			// preselected.
			if (elems.All(x => x.IsEmpty()) && !string.IsNullOrWhiteSpace(searchText))
			{
				view.SearchText = searchText;
			}
			view.PrepareView();
			view.SetSelectedItems(elems);

			if (view.IsModal)
			{
				view.ShowModal(false);
			}
			else
			{
				view.ShowInTab();
			}
		}

		public void RunAsDictionary(string searchText = null)
		{
			view.SetLookupMode(false);
			// Unlike RunAsLookup, the search text is always assigned, null included, and this
			// happens before OnOpening.
			view.SearchText = searchText;
			if (!OnOpening())
			{
				return;
			}
			view.PrepareView();
			if (view.IsModal)
			{
				view.ShowModal(false);
			}
			else
			{
				view.ShowInTab();
			}
		}

		internal IЭлементСправочника GetЭлемент(string код)

		{
			return view.GetElement(код);
		}

		public interface IКлассификаторView : IView
		{
			void PrepareView();
			void SetLookupMode(bool lookup);
			void SetSelectedItems(List<IЭлементСправочника> элементList);
			string SearchText { get; set; }
			void Hide();
			void Close();
			void SetSelectedКод(string код);
			event ObjectHandler<List<IЭлементСправочника>> ЭлементChosen;
			event EventHandler<OpenКлассификаторEventArgs> OpenКлассификаторClicked;
			IЭлементСправочника GetElement(string код);
		}
	}
}
