using System;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// An identifier in SQL text. Equality, hashing and ordering all go by its text, ordinally, and
    /// it prints as that text.
    /// </summary>
    [Serializable]
    public sealed class Name : IEquatable<Name>, IComparable<Name>, IComparable
    {
        public Name(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// A null argument sorts before any name.
        /// </summary>
        public int CompareTo(Name obj)
        {
            return obj == null ? 1 : string.CompareOrdinal(Value, obj.Value);
        }

        public int CompareTo(object obj)
        {
            return CompareTo((Name)obj);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }

        public bool Equals(Name obj)
        {
            return obj != null && string.Equals(Value, obj.Value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Name);
        }
    }
}
