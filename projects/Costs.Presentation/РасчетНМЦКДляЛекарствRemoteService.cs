/*
 * Lets the client work with drug price calculations as domain objects while storing them through a
 * DTO-based entity service. Add and Update convert the domain calculation and its rows to DTOs and
 * forward them together with the ignoreWarnings flag. Get and GetAll forward the read and rebuild
 * domain objects, so each row gets its parent and the header's price precision. GetDependencies
 * and Validate never call the wrapped service; they return an empty list and success.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Costs.ClientApi.Interfaces.РасчетНмцкЛп;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Presentation.Forms.НМЦК.Лекарства.Models;

using Mirivex.Domain;

namespace Costs.Presentation
{
	internal class РасчетНМЦКДляЛекарствRemoteService : IEntityService<РасчетНМЦКДляЛекарств>, IEntityDictionaryService<РасчетНМЦКДляЛекарств>
	{
		/// <summary>
		/// Wrapped DTO service; every stored read and write of this class goes through it.
		/// </summary>
		private IEntityService<РасчетНмцкЛпDto>	_entityService;

		public РасчетНМЦКДляЛекарствRemoteService(IEntityService<РасчетНмцкЛпDto> entityService)
		{
			_entityService = entityService;
		}

		#region IEntityService<РасчетНМЦКДляЛекарств> Members

		/// <summary>
		/// The ignoreWarnings flag is passed through unchanged, and the result comes from the
		/// wrapped service as it is.
		/// </summary>
		public EntityActionResult Add(РасчетНМЦКДляЛекарств entity, bool ignoreWarnings)
		{
			var dto = ToDto(entity);
			return _entityService.Add(dto, ignoreWarnings);
		}

		public void Delete(int id)
		{
			_entityService.Delete(id);
		}

		public РасчетНМЦКДляЛекарств Get(int id)
		{
			var dto = _entityService.Get(id);
			return FromDto(dto);
		}

		/// <summary>
		/// A null list from the wrapped service is returned as null, not as an empty list.
		/// Otherwise each DTO becomes a new domain object with its own rows.
		/// </summary>
		public IList<РасчетНМЦКДляЛекарств> GetAll()
		{
			var dtoList = _entityService.GetAll();
			if (dtoList == null)
				return null;

			return dtoList.Select(x => FromDto(x)).ToList();
		}

		/// <summary>
		/// Always returns a new empty list and never asks the wrapped service.
		/// </summary>
		public IList<DependencyChain> GetDependencies(РасчетНМЦКДляЛекарств entity)
		{
			return Enumerable.Empty<DependencyChain>().ToList();
		}

		public EntityActionResult Update(РасчетНМЦКДляЛекарств entity, bool ignoreWarnings)
		{
			var dto = ToDto(entity);
			return _entityService.Update(dto, ignoreWarnings);
		}

		#endregion

		#region Вспомогательные

		/// <summary>
		/// The header is built first and the rows are assigned afterwards, because each row needs
		/// the finished object r as its Parent and reads r.ЗнаковПослеЗапятойВЦене for its
		/// precision.
		/// </summary>
		private РасчетНМЦКДляЛекарств FromDto(РасчетНмцкЛпDto x)
		{
			var r = new РасчетНМЦКДляЛекарств()
				{
					Id = x.Id,
					Version = x.Version,
					ВидРасчетаДляЛП = x.ВидРасчетаДляЛП,
					ДатаРасчета = x.ДатаРасчета,
					ЗнаковПослеЗапятойВЦене = x.ЗнаковПослеЗапятойВЦене,
					Название = x.Название,
					ПорядокПовторногоРасчета = x.ПорядокПовторногоРасчета,
					Описание = x.Описание,
				};

			r.Строки = x.Строки.Select(a => FromDto(a, r)).ToList();

			return r;
		}

		/// <summary>
		/// Rows are mapped inline. The row DTO carries neither Parent nor precision, so both are
		/// rebuilt from the header on the way back.
		/// </summary>
		private РасчетНмцкЛпDto ToDto(РасчетНМЦКДляЛекарств x)
		{
			var r = new РасчетНмцкЛпDto()
				{
					Id = x.Id,
					Version = x.Version,
					ВидРасчетаДляЛП = x.ВидРасчетаДляЛП,
					ДатаРасчета = x.ДатаРасчета,
					ЗнаковПослеЗапятойВЦене = x.ЗнаковПослеЗапятойВЦене,
					Название = x.Название,
					ПорядокПовторногоРасчета = x.ПорядокПовторногоРасчета,
					Строки = x.Строки.Select(a => ToDto(a)).ToList(),
					Описание = x.Описание,
				};

			return r;
		}

		/// <summary>
		/// ToList gives the domain row its own list of extra prices, separate from the DTO's list.
		/// The drug is wrapped in a new ЛекарственныйПрепаратНмцкЛп built from the DTO value.
		/// </summary>
		private СтрокаРасчетаНМЦКДляЛекарств FromDto(СтрокаРасчетаНМЦКДляЛекарствDto x, РасчетНМЦКДляЛекарств r)
		{
			var result = new СтрокаРасчетаНМЦКДляЛекарств()
				{
					Order = x.Order,
					Parent = r,
					ВидСледующейЦеныПовторногоРасчета = x.ВидСледующейЦеныПовторногоРасчета,
					ДопЦены = x.ДопЦены.ToList(),
					ЕдиницаИзмерения = x.ЕдиницаИзмерения,
					КлассификаторКода = x.КлассификаторКода,
					Код = x.Код,
					Количество = x.Количество,
					ЛекарственныйПрепарат = new ЛекарственныйПрепаратНмцкЛп(x.ЛекарственныйПрепарат),
					НаименованиеТРУ = x.НаименованиеТРУ,
					НДС = x.НДС,
					ОптоваяНадбавка = x.ОптоваяНадбавка,
					ПредельнаяЦена = x.ПредельнаяЦена,
					СредневзвешеннаяЦена = x.СредневзвешеннаяЦена,
					Цена1 = x.Цена1,
					Цена2 = x.Цена2,
					Цена3 = x.Цена3,
					ЯвляетсяЖНВЛП = x.ЯвляетсяЖНВЛП,
				};

			// Precision comes from the parent header, not the row DTO, so all rows share it. For
			// example, a header with 2 decimal places gives every row ЗнаковПослеЗапятойВЦене = 2.
			result.SetТочность(new ТочностьРасчетаНМЦК()
				{
					ЗнаковПослеЗапятойВЦене = r.ЗнаковПослеЗапятойВЦене,
				});

			return result;
		}

		private СтрокаРасчетаНМЦКДляЛекарствDto ToDto(СтрокаРасчетаНМЦКДляЛекарств x)
		{
			var r = new СтрокаРасчетаНМЦКДляЛекарствDto()
				{
					Order = x.Order,
					ВидСледующейЦеныПовторногоРасчета = x.ВидСледующейЦеныПовторногоРасчета,
					ДопЦены = x.ДопЦены.ToList(),
					ЕдиницаИзмерения = x.ЕдиницаИзмерения,
					КлассификаторКода = x.КлассификаторКода,
					Код = x.Код,
					Количество = x.Количество,
					ЛекарственныйПрепарат = x.ЛекарственныйПрепарат.ToЛекарственныйПрепаратDto(),
					НаименованиеТРУ = x.НаименованиеТРУ,
					НДС = x.НДС,
					ОптоваяНадбавка = x.ОптоваяНадбавка,
					ПредельнаяЦена = x.ПредельнаяЦена,
					СредневзвешеннаяЦена = x.СредневзвешеннаяЦена,
					Цена1 = x.Цена1,
					Цена2 = x.Цена2,
					Цена3 = x.Цена3,
					ЯвляетсяЖНВЛП = x.ЯвляетсяЖНВЛП,
				};

			return r;
		}

		#endregion

		/// <summary>
		/// No local checks are made; this always returns success.
		/// </summary>
		public EntityActionResult Validate(РасчетНМЦКДляЛекарств entity)
		{
			return EntityActionResult.Success();
		}
	}

}
