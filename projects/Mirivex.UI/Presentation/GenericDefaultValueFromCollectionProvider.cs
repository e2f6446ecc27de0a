/*
 * Derives a shared default from a collection. It returns the accessor's value when every element
 * that yields a non-null value yields the same one, and null otherwise.
 */
using System;
using System.Collections.Generic;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
	public class GenericDefaultValueFromCollectionProvider<TValue, TCollectionElement> : IValueProvider<TValue> where TValue : class
	{
		private readonly IValueProvider<ICollection<TCollectionElement>> elementSetProvider;
		private readonly Func<TCollectionElement, TValue> accessor;

		public GenericDefaultValueFromCollectionProvider(IValueProvider<ICollection<TCollectionElement>> elementSetProvider, Func<TCollectionElement, TValue> accessor)
		{
			this.elementSetProvider = elementSetProvider;
			this.accessor = accessor;
		}

		public TValue Value
		{
			get
			{
				TValue value = null;

				foreach (var element in elementSetProvider.Value)
				{
					var memberValue = accessor(element);
					if (value == null)
						value = memberValue;
					// Values are compared by reference because TValue is only constrained to
					// class. For accessor values X, null, X the result is X; for X, Y it is null;
					// an empty collection gives null.
					if (value != null && memberValue != null && memberValue != value)
					{
						return null;
					}
				}

				return value;
			}
		}
	}
}
