/*
 * Describes a schema view by its qualified name and the set of its column names, held as an
 * immutable value whose equality and hashing go field by field. It has the same shape as the table
 * record but is a separate type, so a view and a table with equal fields never compare equal.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// A view of the schema and its columns.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SchemaView : IEquatable<SchemaView>, IStructuralEquatable
    {
        public SchemaView(QualifiedObjectName viewName, FSharpSet<Name> columns)
        {
            ViewName = viewName;
            // Column order and duplicates do not matter, because Columns is an F# set.
            Columns = columns;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName ViewName { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpSet<Name> Columns { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<SchemaView, string>, Unit, string, string, SchemaView>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Columns) + ((hash << 6) + (hash >> 2)));
            // ViewName is folded last, so it alone is added without being shifted by a later
            // round.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, ViewName) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as SchemaView;
            if (other == null) return false;
            // The comparer reaches both fields. ViewName is checked first, so the set comparison
            // runs only when the names match.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, ViewName, other.ViewName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Columns, other.Columns);
        }

        public bool Equals(SchemaView obj)
        {
            if (obj == null) return false;
            // Uses equivalence-relation equality on each field, with no comparer argument.
            return LanguagePrimitives.GenericEqualityER(ViewName, obj.ViewName)
                && LanguagePrimitives.GenericEqualityER(Columns, obj.Columns);
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as SchemaView;
            return other != null && Equals(other);
        }
    }
}
