/*
 * Wraps a plain string so it can be used where an IEntity is expected. Its Id comes from the
 * string's hash, and its ToString, equality and hash code all use the same text.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters.Dictionary
{
    internal class DummyEntity : IEntity
    {
        private readonly string _text;

        public DummyEntity(string text)
        {
            _text = text;
            // Id is computed once from the text's hash, so equal texts get equal Ids. Id stays
            // settable afterwards, and Equals and GetHashCode ignore it.
            Id = _text.NullAsEmpty().GetHashCode();
        }

        public int Id { get; set; }

        public override string ToString()
        {
            return _text;
        }

        protected bool Equals(DummyEntity other)
        {
            return string.Equals(_text, other._text);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // This is an exact runtime type check, so an instance of a subclass is never equal to
            // a DummyEntity, even with the same text.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((DummyEntity)obj);
        }

        public override int GetHashCode()
        {
            return (_text != null ? _text.GetHashCode() : 0);
        }
    }
}
