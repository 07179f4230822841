/*
 * Holds a table constraint as a name plus an ordered list of column names, in an immutable record
 * with structural equality. No field uses the type parameters, so only the name and the columns
 * affect equality and hashing within one instantiation.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// A named table constraint over some columns.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class TableConstraint<t, e> : IEquatable<TableConstraint<t, e>>, IStructuralEquatable
    {
        public TableConstraint(Name name, FSharpList<Name> columns)
        {
            Name = name;
            // Columns is an F# list, unlike the sets in the schema records, so column order and
            // duplicates change equality.
            Columns = columns;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Name Name { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<Name> Columns { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<TableConstraint<t, e>, string>, Unit, string, string, TableConstraint<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Columns) + ((hash << 6) + (hash >> 2)));
            // Name is folded last and added directly. Columns, folded first, passes through one
            // round of shifting.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Name) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as TableConstraint<t, e>;
            if (other == null) return false;
            // The name is compared first, so the column lists are walked only for constraints with
            // equal names.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, Name, other.Name)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Columns, other.Columns);
        }

        public bool Equals(TableConstraint<t, e> obj)
        {
            if (obj == null) return false;
            return LanguagePrimitives.GenericEqualityER(Name, obj.Name)
                && LanguagePrimitives.GenericEqualityER(Columns, obj.Columns);
        }

        public sealed override bool Equals(object obj)
        {
            // The as cast targets this exact instantiation, so constraints with identical fields
            // but different type arguments compare unequal.
            var other = obj as TableConstraint<t, e>;
            return other != null && Equals(other);
        }
    }
}
