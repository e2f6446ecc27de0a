using Mirivex.Domain;

namespace Costs.Domain
{
	/// <summary>
	/// Класс для хранения информации о контрактах, которые возникли в процессе исполнения
	/// закупки с даты исполнения закупки, что облегчает поиск протоколов
	/// </summary>
	public class ИнформацияОбИсполненииEis 
    {
	    /// <summary>
	    /// Id of the load this record came from.
	    /// </summary>
	    public virtual long LoadId { get; set; }
		/// <summary>
		/// Текущий Id закупки
		/// </summary>
		public virtual int ЗакупкаId { get; set; }
	    /// <summary>
	    /// Id информации об исполнении, с которой возник данный контракт
	    /// </summary>
	    public virtual int ИнформацияОбИсполненииId { get; set; }
	}
}
