using JetBrains.Annotations;
using System;
using System.Collections.Generic;

namespace Costs.Domain.Caculators.Аналитика
{
    public class КБКStub : IComparable<КБКStub>
    {
        public string Код { get; set; }

        public string ВидРасхода { get; private set; }

        public КБКStub()
        {
        }

        public КБКStub(string код)
        {
            // An empty code or one that fails КБК.IsКодValid gives a stub with empty strings, not
            // nulls, so ToString and equality still work.
            if (string.IsNullOrEmpty(код) || !КБК.IsКодValid(код))
            {
                Код = "";
                ВидРасхода = "";
            }
            else
            {
                Код = код;
                ВидРасхода = КБК.GetВидРасхода(код);
            }
        }

        public КБКStub([NotNull] КБК кбк)
        {
            Код = кбк?.Код ?? "";
            // For the pre-2016 КБК type the expense kind comes from GetВидРасходаДо2016, otherwise
            // from ВидРасхода. A null кбк gives empty strings.
            ВидРасхода = кбк?.ТипКБК == ТипКБК.До2016
                ? кбк?.GetВидРасходаДо2016() ?? ""
                : кбк?.ВидРасхода ?? "";
        }

        public override string ToString()
        {
            return Код;
        }

        protected bool Equals(КБКStub other)
        {
            // Only Код is compared; two stubs with different ВидРасхода but the same code are
            // equal.
            return string.Equals(Код, other.Код);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((КБКStub)obj);
        }

        public override int GetHashCode()
        {
            return Код?.GetHashCode() ?? 0;
        }

        public int CompareTo(КБКStub other)
        {
            if (other == null)
            {
                // A null comparand sorts before any stub.
                return 1;
            }
            return Comparer<string>.Default.Compare(Код, other?.Код);
        }

        /// <summary>
        /// Converting a null КБК gives a stub with empty strings, whereas КБКStubFactory.CreateStub
        /// returns null for the same input.
        /// </summary>
        public static implicit operator КБКStub(КБК кбк) => new КБКStub(кбк);
    }

    public static class КБКStubFactory
    {
        [CanBeNull]
        public static КБК CreateКБКForStub(string кбкКод)
        {
            // Returns null, rather than throwing, when the code fails validation.
            if (!КБК.IsКодValid(кбкКод))
                return null;
            return new КБК(кбкКод);
        }

        /// <summary>
        /// Создает заглушку, для КБК
        /// </summary>
        public static КБКStub CreateStub(КБК кбк)
        {
            if (кбк == null)
                return null;
            return new КБКStub(кбк);
        }
    }
}
