/*
 * Exception for documents that no longer load because the integration schemes changed; the
 * parameterless constructor supplies a fixed message.
 */
namespace Costs.Eis.Scheme {
  using System;

	public class EisSchemeVersionException : Exception {
		public EisSchemeVersionException()
			: this(@"Возникла ошибка загрузки документов в связи с изменением интеграционных схем, необходимо установить обновленную версию программы") {
		}
		public EisSchemeVersionException(string message)
			: base(message) { }

	}
}
