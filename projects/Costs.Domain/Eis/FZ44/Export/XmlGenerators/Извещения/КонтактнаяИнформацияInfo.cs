using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using JetBrains.Annotations;
using Mirivex.Domain;
using Mirivex.Helpers;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Извещения {
	/// <summary>
	/// Класс с контактной информацией
	/// </summary>
	public class КонтактнаяИнформацияInfo {
		/// <summary>Фамилия</summary>
		public string Фамилия { get; set; }

		/// <summary>Имя</summary>
		public string Имя { get; set; }

		/// <summary>Отчество</summary>
		public string Отчество { get; set; }

		/// <summary>Телефон</summary>
		public string Телефон { get; set; }

		/// <summary>Факс</summary>
		public string Факс { get; set; }

		/// <summary>Электронная почта</summary>
		public string ЭлектроннаяПочта { get; set; }

		/// <summary>дополнительно</summary>
		public string Дополнительно { get; set; }

		/// <summary>
		/// Информация используемая для выгрузки закупки.
		/// </summary>
		/// <param name="закупка"></param>
		/// <returns>Контактная информация или <see langword="null"/>.</returns>
		[CanBeNull]
		public static КонтактнаяИнформацияInfo GetUsed(Закупка закупка) {
			IEntity entity;
			return GetUsed(закупка, out entity);
		}

		/// <summary>
		/// Информация используемая для выгрузки закупки.
		/// </summary>
		/// <param name="закупка"></param>
		/// <param name="entity">Объект, из которого взялась <see cref="КонтактнаяИнформацияInfo"/>.</param>
		/// <returns>Контактная информация или <see langword="null"/>.</returns>
		[CanBeNull]
		public static КонтактнаяИнформацияInfo GetUsed(Закупка закупка, out IEntity entity) {
			return GetUsed(закупка?.ОтветственноеЛицо, закупка?.Заказчик, out entity);
		}

		/// <summary>
		/// Информация используемая для выгрузки закупки.
		/// </summary>
		/// <returns>Контактная информация или <see langword="null"/>.</returns>
		[CanBeNull]
		public static КонтактнаяИнформацияInfo GetUsed(ОтветственноеЛицо ответственноеЛицо, Заказчик заказчик) {
			IEntity entity;
			return GetUsed(ответственноеЛицо, заказчик, out entity);
		}

		/// <summary>
		/// Информация используемая для выгрузки закупки.
		/// </summary>
		/// <returns>Контактная информация или <see langword="null"/>.</returns>
		/// <param name="ответственноеЛицо"></param>
		/// <param name="заказчик"></param>
		/// <param name="entity">Объект, из которого взялась <see cref="КонтактнаяИнформацияInfo"/>.</param>
		[CanBeNull]
		public static КонтактнаяИнформацияInfo GetUsed(ОтветственноеЛицо ответственноеЛицо, Заказчик заказчик, out IEntity entity) {
			// The responsible person takes priority over the customer's own contact details;
			// entity reports which of the two supplied the result.
			var result = FromОтветственноеЛицо(ответственноеЛицо);
			if (result != null) {
				entity = ответственноеЛицо;
				return result;
			}
			result = FromЗаказчик(заказчик);
			if (result != null) {
				entity = заказчик;
				return result;
			}
			// Null is returned, with entity set to null, only when neither a responsible person
			// nor customer contact information is present.
			entity = null;
			return null;
		}


		/// <summary>
		/// Returns null only for a null person; otherwise an object is built even if every field is
		/// empty, which stops the fallback to the customer.
		/// </summary>
		[CanBeNull]
		public static КонтактнаяИнформацияInfo FromОтветственноеЛицо(ОтветственноеЛицо ответственноеЛицо) {
			if (ответственноеЛицо == null) {
				return null;
			}

			return new КонтактнаяИнформацияInfo {
				Фамилия = ответственноеЛицо.Фамилия,
				Имя = ответственноеЛицо.Имя,
				Отчество = ответственноеЛицо.Отчество,
				Телефон = ответственноеЛицо.Телефон,
				Факс = ответственноеЛицо.Факс,
				ЭлектроннаяПочта = ответственноеЛицо.ЭлектроннаяПочта,
				Дополнительно = ответственноеЛицо.Комментарий,
			};
		}

		[CanBeNull]
		public static КонтактнаяИнформацияInfo FromЗаказчик(Заказчик заказчик) {
			// A null customer and a customer without contact information both give null.
			return FromКонтактнаяИнформация(заказчик?.КонтактнаяИнформация);
		}

		[CanBeNull]
		public static КонтактнаяИнформацияInfo FromКонтактнаяИнформация(КонтактнаяИнформация контактнаяИнформация) {
			if (контактнаяИнформация == null) {
				return null;
			}

			return new КонтактнаяИнформацияInfo {
				Фамилия = контактнаяИнформация.Фамилия,
				Имя = контактнаяИнформация.Имя,
				Отчество = контактнаяИнформация.Отчество,
				Телефон = контактнаяИнформация.Телефон,
				Факс = контактнаяИнформация.Факс,
				ЭлектроннаяПочта = контактнаяИнформация.ЭлектроннаяПочта,
				Дополнительно = контактнаяИнформация.Дополнительно,
			};
		}
	}
}
