/*
 * Records that a column's nullability is to change to the given flag, as an immutable record.
 * Equality checks the column name through generic equality and the flag directly, the hash mixes
 * both, and ToString prints the fields by name.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// ALTER TABLE change of whether a column takes nulls.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class AlterTableChangeNullability<e> : IEquatable<AlterTableChangeNullability<e>>, IStructuralEquatable
    {
        public AlterTableChangeNullability(Name column, bool newNullable)
        {
            Column = column;
            NewNullable = newNullable;
        }

        /// <summary>
        /// The field numbers fix the record's field order for F# reflection and the printer:
        /// Column, then NewNullable.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Name Column { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public bool NewNullable { get; }

        public override string ToString()
        {
            // Prints through F#'s %A structured formatter, so the output shows both fields by
            // name.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<AlterTableChangeNullability<e>, string>, Unit, string, string, AlterTableChangeNullability<e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // From 0 the shifts add nothing, so this step yields -1640531526 when NewNullable is
            // true and -1640531527 when it is false. The next step shifts that value and adds the
            // column's hash to it.
            hash = -1640531527 + ((NewNullable ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Column) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as AlterTableChangeNullability<e>;
            if (other == null) return false;
            // The bool is compared directly, and only the Name goes through the caller's comparer.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, Column, other.Column)
                && NewNullable == other.NewNullable;
        }

        public bool Equals(AlterTableChangeNullability<e> obj)
        {
            if (obj == null) return false;
            // Same check as above, but with F#'s ER generic equality for the column in place of a
            // supplied comparer.
            return LanguagePrimitives.GenericEqualityER(Column, obj.Column)
                && NewNullable == obj.NewNullable;
        }

        public sealed override bool Equals(object obj)
        {
            // Null or an object of another type gives false.
            var other = obj as AlterTableChangeNullability<e>;
            return other != null && Equals(other);
        }
    }
}
