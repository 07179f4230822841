/*
 * Pairs a column name with the name of its new type, as an immutable record. Two values are equal
 * when both names match under F# generic equality. The hash folds both names, and ToString prints
 * the record structurally.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// ALTER TABLE change of a column's type.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class AlterTableChangeType<e> : IEquatable<AlterTableChangeType<e>>, IStructuralEquatable
    {
        public AlterTableChangeType(Name column, Name newType)
        {
            Column = column;
            NewType = newType;
        }

        /// <summary>
        /// Field 0 is the column and field 1 the new type's name, the order F# reflection reports.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Name Column { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Name NewType { get; }

        public override string ToString()
        {
            // The %A structured printer writes the record as its field names and values.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<AlterTableChangeType<e>, string>, Unit, string, string, AlterTableChangeType<e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // The running value is shifted left 6 and right 2, added to the field's hash and
            // offset by a fixed constant. Swapping Column and NewType therefore changes the result
            // in general.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, NewType) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Column) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as AlterTableChangeType<e>;
            if (other == null) return false;
            // Short-circuits: NewType is compared only when the columns match under the given
            // comparer.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, Column, other.Column)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, NewType, other.NewType);
        }

        public bool Equals(AlterTableChangeType<e> obj)
        {
            if (obj == null) return false;
            // Uses F#'s ER generic equality for both names instead of a passed comparer.
            return LanguagePrimitives.GenericEqualityER(Column, obj.Column)
                && LanguagePrimitives.GenericEqualityER(NewType, obj.NewType);
        }

        public sealed override bool Equals(object obj)
        {
            // A null argument or one of another type yields false before the typed comparison
            // runs.
            var other = obj as AlterTableChangeType<e>;
            return other != null && Equals(other);
        }
    }
}
