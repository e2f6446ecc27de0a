using System;
using System.Collections.Generic;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
	/// <summary>
	/// Аргументы события получения информации через поиск лекарственных препаратов
	/// </summary>
	public class ЛекарственныеПрепаратыEventArgs : EventArgs
	{
		public string SearchString;
		public string Дозировка;
		public string ЛекарственнаяФорма;
		public string НомерРУ;
	    public bool ПоказыватьТН;
        public List<ЛекарственныйПрепаратDto> Items;

		/// <summary>
		/// With this constructor Items stays null.
		/// </summary>
		public ЛекарственныеПрепаратыEventArgs(string searchString, string дозировка, 
            string лекарственнаяФорма, string номерРУ, bool показыватьТН)
		{
			SearchString = searchString;
			Дозировка = дозировка;
			ЛекарственнаяФорма = лекарственнаяФорма;
			НомерРУ = номерРУ;
		    ПоказыватьТН = показыватьТН;
		}
        
	    /// <summary>
		/// Передача результатов внешнего поиска напрямую 
		/// </summary>
		/// <param name="items">Результат в формате МИАС</param>
		public ЛекарственныеПрепаратыEventArgs(List<ЛекарственныйПрепаратDto> items)
		{
			Items = items;
		}
        
	    /// <summary>
		/// Передача результатов внешнего поиска напрямую 
		/// </summary>
		/// <param name="items">Результат в формате МИАС</param>
		public ЛекарственныеПрепаратыEventArgs(string searchString, string дозировка, string лекарственнаяФорма, string номерРУ, bool группироватьБезТН,
	        List<ЛекарственныйПрепаратDto> items) : this(searchString, дозировка, лекарственнаяФорма, номерРУ, группироватьБезТН)
		{
			Items = items;
		}
    }
}
