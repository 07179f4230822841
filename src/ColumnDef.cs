/*
 * Holds a column's name and its type's name as an immutable record. The type is kept as a plain
 * Name, not as a resolved type. Equality compares both names, the hash mixes them, and ToString
 * prints the record by field.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// A column definition: its name and type name.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ColumnDef<t, e> : IEquatable<ColumnDef<t, e>>, IStructuralEquatable
    {
        public ColumnDef(Name name, Name typeName)
        {
            Name = name;
            TypeName = typeName;
        }

        /// <summary>
        /// Field 0 is the column name and field 1 its type name, in the order F# reflection uses.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Name Name { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Name TypeName { get; }

        public override string ToString()
        {
            // Prints with F#'s %A structured formatter, showing both names by field.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<ColumnDef<t, e>, string>, Unit, string, string, ColumnDef<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // Folding TypeName before Name makes the hash depend on which name sits in which
            // field.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, TypeName) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Name) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as ColumnDef<t, e>;
            if (other == null) return false;
            // The caller's comparer is used per field, and the check stops once Name differs.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, Name, other.Name)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, TypeName, other.TypeName);
        }

        public bool Equals(ColumnDef<t, e> obj)
        {
            if (obj == null) return false;
            // Uses F#'s ER generic equality on both names rather than a passed comparer.
            return LanguagePrimitives.GenericEqualityER(Name, obj.Name)
                && LanguagePrimitives.GenericEqualityER(TypeName, obj.TypeName);
        }

        public sealed override bool Equals(object obj)
        {
            // Null or an object of another type gives false.
            var other = obj as ColumnDef<t, e>;
            return other != null && Equals(other);
        }
    }
}
