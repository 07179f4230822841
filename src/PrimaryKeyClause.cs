/*
 * Holds a primary key's sort direction and auto-increment flag as an immutable value, with
 * field-by-field equality, ordering and hashing. The comparison overloads route through
 * CompareFields, which checks Order before AutoIncrement, and the equality and hash methods use
 * the same two fields.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class PrimaryKeyClause
        : IEquatable<PrimaryKeyClause>, IStructuralEquatable, IComparable<PrimaryKeyClause>, IComparable, IStructuralComparable
    {
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public OrderDirection Order { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public bool AutoIncrement { get; }

        public PrimaryKeyClause(OrderDirection order, bool autoIncrement)
        {
            this.Order = order;
            this.AutoIncrement = autoIncrement;
        }

        public override string ToString()
        {
            // "%+A" prints the record structurally, with its field names and values, using the F#
            // formatting functions.
            var format = new PrintfFormat<FSharpFunc<PrimaryKeyClause, string>, Unit, string, string, PrimaryKeyClause>("%+A");
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PrimaryKeyClause, string>>(format).Invoke(this);
        }

        public int CompareTo(PrimaryKeyClause obj)
        {
            // A null argument ranks below any instance, so a non-null clause sorts after null.
            if (obj == null)
            {
                return 1;
            }
            return CompareFields(obj, LanguagePrimitives.GenericComparer);
        }

        public int CompareTo(object obj)
        {
            return CompareTo((PrimaryKeyClause)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            var other = (PrimaryKeyClause)obj;
            if (other == null)
            {
                return 1;
            }
            return CompareFields(other, comp);
        }

        /// <summary>
        /// Order decides first, and AutoIncrement only breaks ties, with false before true. For
        /// example, with equal orders, this false (0) against other true (1) returns -1.
        /// </summary>
        private int CompareFields(PrimaryKeyClause other, IComparer comp)
        {
            int order = this.Order.CompareTo(other.Order, comp);
            if (order != 0)
            {
                return order;
            }
            int mine = this.AutoIncrement ? 1 : 0;
            int theirs = other.AutoIncrement ? 1 : 0;
            if (mine < theirs)
            {
                return -1;
            }
            return mine > theirs ? 1 : 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // unchecked lets the shifts and additions wrap around on overflow instead of throwing.
            unchecked
            {
                int hash = 0;
                // Starting from 0, the shifted terms add nothing, so this step yields the constant
                // plus 1 when AutoIncrement is true, or the constant alone when it is false. The
                // next line then folds Order's hash into that running value the same way.
                hash = -1640531527 + ((this.AutoIncrement ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.Order.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as PrimaryKeyClause;
            // Null, or any object that is not a PrimaryKeyClause, counts as unequal rather than
            // throwing.
            if (other == null)
            {
                return false;
            }
            return this.Order.Equals(other.Order, comp) && this.AutoIncrement == other.AutoIncrement;
        }

        public bool Equals(PrimaryKeyClause obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this.Order.Equals(obj.Order) && this.AutoIncrement == obj.AutoIncrement;
        }

        public override bool Equals(object obj)
        {
            var other = obj as PrimaryKeyClause;
            if (other == null)
            {
                return false;
            }
            return Equals(other);
        }
    }
}
