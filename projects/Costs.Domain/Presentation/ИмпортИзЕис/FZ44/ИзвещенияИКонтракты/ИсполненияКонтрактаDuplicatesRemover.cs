using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
	{
	/// <summary>
	/// Убирает дублирующиеся недействительные редакции исполнений.
	///
	/// Дело в том, что редакции нумеруются не для всех документов.
	/// Поэтому сравнивать исполнения надо по ключу (дата и номер) вложенных документов.
	/// Если в группе встречаются исполнения с одинаковым номером редакции, то такие исполнения не удаляются.
	/// </summary>
	public class ИсполненияКонтрактаDuplicatesRemover
		{
		/// <summary>
		/// Removes from исполнения, in place, each execution that is outranked in some document
		/// group, unless it is the highest revision in another group. A group where two executions
		/// share a revision number loses nothing. Example: A rev 1 and B rev 2 both hold document
		/// X, and only A holds Y; A tops group Y, so both stay.
		/// </summary>
		public ValidationResult УдалитьНедействующиеРедакцииИсполнений ( ICollection < ИнформацияОбИсполнении > исполнения )
			{
			var Результат = new ValidationResult ();

			// One row per document, so an execution without documents is never grouped or removed.
			var ДокументыИИсполнения =
				( from исп in исполнения
				  from док in исп.ВсеДокументыОбИсполнении
				  select new ДокументВИсполнении
				   {
				   Исполнение = исп ,
				   Документ = док
				   } ).ToList ();

			//Сгруппируем по ключу исполнения
			IDictionary < ДокументKey , ICollection < ИнформацияОбИсполнении > > ГруппировкаИсполненийВдокументахПоКлючу =
				new Dictionary < ДокументKey , ICollection < ИнформацияОбИсполнении > > ();

			foreach ( var документИсполнение in ДокументыИИсполнения )
				{
				var ключ = new ДокументKey ( документИсполнение.Документ );

				//Если есть редакция, то добавим в список для оценки подмены
				//(сравнения документов с одинаковыми датами и номерами)
				if ( документИсполнение.Исполнение.НомерРедакции != null )
					{
					// An execution without a revision number never enters a group, so it is always
					// kept.
					if ( !ГруппировкаИсполненийВдокументахПоКлючу.TryGetValue ( ключ , out ICollection < ИнформацияОбИсполнении > списокИсполнений ) )
						{
						// Reference equality counts an execution once even when several of its
						// documents share one key.
						списокИсполнений = new HashSet < ИнформацияОбИсполнении > ( new ReferenceEqualer < ИнформацияОбИсполнении > () );
						ГруппировкаИсполненийВдокументахПоКлючу.Add ( ключ , списокИсполнений );
						}

					списокИсполнений.Add ( документИсполнение.Исполнение );
					}
				}

			//Составим список исполнений к удалению
			var исполнениеkУдалению = new HashSet < ИнформацияОбИсполнении > ( new ReferenceEqualer < ИнформацияОбИсполнении > () );

			//Составим список действительных редакций в документах
			var исполнениеДействительныхРедакций =
				new HashSet < ИнформацияОбИсполнении > ( new ReferenceEqualer < ИнформацияОбИсполнении > () );

			//Будем перебирать по ключам
			foreach ( var ключ in ГруппировкаИсполненийВдокументахПоКлючу.Keys )
				{
				//Получим все исполнения по ключу
				ICollection < ИнформацияОбИсполнении > исполненияПоКлючу = ГруппировкаИсполненийВдокументахПоКлючу[ключ];

				//Посмотрим есть ли подмены редакций
				bool естьПодменыРедакций = исполненияПоКлючу
					.GroupBy ( x => x.НомерРедакции.Value )
					.Any ( x => x.Several () );

				//Упорядочим исполнения по убыванию редакции
				var исполненияПоКлючуВыборка = исполненияПоКлючу
					.OrderByDescending ( x => x.НомерРедакции.Value )
					.ToList ();

				//Проверим, может ли существовать вообще
				if ( исполненияПоКлючуВыборка.Any () )
					{
					//Запишем действительное исполнение
					исполнениеДействительныхРедакций.Add ( исполненияПоКлючуВыборка.First () );

					//Если нет подмен редакций
					if ( !естьПодменыРедакций )
						{
						//Пропустим действительное исполнение в выборке
						foreach ( var исполнение in исполненияПоКлючуВыборка.Skip ( 1 ) )
							{
							//Положим в список на удаление
							исполнениеkУдалению.Add ( исполнение );
							}
						}
					}
				}

			//Исключим действительные редакции
			исполнениеkУдалению.ExceptWith ( исполнениеДействительныхРедакций );

			//Выполним удаление
			foreach ( var исполнение in исполнениеkУдалению )
				{
				исполнения.Remove ( исполнение );
				}

			//Вернуть результат
			return Результат;
			}

		/// <summary>
		/// Default struct equality compares both fields, so documents match only on the exact
		/// DateTime, time of day included, and the same number string.
		/// </summary>
		private struct ДокументKey
			{
			public ДокументKey ( ДокументОбИсполнении док )
				{
				Дата = док.Дата;
				НомерДокумента = док.НомерДокумента;
				}

			public DateTime Дата;
			public string НомерДокумента;
			}

		private class ДокументВИсполнении
			{
			public ИнформацияОбИсполнении Исполнение;
			public ДокументОбИсполнении Документ;
			}
		}
	}
