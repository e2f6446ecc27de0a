/*
 * Writes the contract's advance payment as an advancePaymentSum element. The child element is
 * chosen by the unit the advance is measured in, and nothing is written when there is no unit or
 * no amount.
 */
using System;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
	/// <summary>
	/// Генератор тега 4818 _Сумма аванса (Тип: Сумма аванса по контракту) и ..._
	/// </summary>
	public class АвансКонтрактаXmlGenerator : КонтрактXmlGeneratorBase
	{
		public АвансКонтрактаXmlGenerator([NotNull] XmlConstructor outputConstructor)
			: base(outputConstructor)
		{
		}

		public void GenerateNode(Контракт контракт)
		{
			// A null contract is rejected before any tag is opened, so no half-built element is
			// left in the output.
			if (контракт == null)
			{
				throw new ArgumentNullException("Контракт");
			}

			var единицаИзмеренияРазмераАванса = контракт.ЕдиницаИзмеренияРазмераАванса;
			// Both checks run before OpenTag, so with unit Нет or a null amount the element is
			// skipped entirely rather than written empty.
			if(единицаИзмеренияРазмераАванса == ЕдиницаИзмеренияРазмераАванса.Нет ||
			   контракт.РазмерАванса == null)
			{
				return;
			}

			OpenTag("advancePaymentSum");

			// Percent and rubles are separate checks, so for any other unit value the element is
			// opened and closed with no child.
			if(единицаИзмеренияРазмераАванса == ЕдиницаИзмеренияРазмераАванса.Проценты)
			{
				CreateAdvancePaymentInPercentsNode(контракт.РазмерАванса);
			}

			if(единицаИзмеренияРазмераАванса == ЕдиницаИзмеренияРазмераАванса.Рубли)
			{
				CreateAdvancePaymentInRubNode(контракт.РазмерАванса);
			}

			CloseTag();
		}

		private void CreateAdvancePaymentInPercentsNode(decimal? размерАванса)
		{
			Decimal("sumInPercents", размерАванса);
		}

		private void CreateAdvancePaymentInRubNode(decimal? размерАванса)
		{
			Decimal("priceValue", размерАванса);
		}
	}
}
