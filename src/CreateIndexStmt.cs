/*
 * Describes an index by table, index name and column list as an immutable record. Equality
 * compares the table, then the index name, then the list. The hash folds all three fields from
 * last to first, and ToString prints them by name.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// CREATE INDEX on a table's columns.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class CreateIndexStmt<t, e> : IEquatable<CreateIndexStmt<t, e>>, IStructuralEquatable
    {
        public CreateIndexStmt(QualifiedObjectName tableName, Name indexName, FSharpList<Name> columns)
        {
            TableName = tableName;
            IndexName = indexName;
            Columns = columns;
        }

        /// <summary>
        /// The field numbers order the record for F# reflection: TableName, IndexName, Columns.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName TableName { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Name IndexName { get; }
        /// <summary>
        /// An F# list that keeps the columns in the order given.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpList<Name> Columns { get; }

        public override string ToString()
        {
            // %A prints the column list element by element inside the record.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<CreateIndexStmt<t, e>, string>, Unit, string, string, CreateIndexStmt<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // The list is hashed through its structural hash, so both the column names and their
            // order count.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Columns) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, IndexName) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, TableName) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as CreateIndexStmt<t, e>;
            if (other == null) return false;
            // F# list equality goes element by element in order, so the same columns listed in
            // another order make the statements unequal.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, TableName, other.TableName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, IndexName, other.IndexName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Columns, other.Columns);
        }

        public bool Equals(CreateIndexStmt<t, e> obj)
        {
            if (obj == null) return false;
            // Same order of checks as above, with F#'s ER generic equality in place of a supplied
            // comparer.
            return LanguagePrimitives.GenericEqualityER(TableName, obj.TableName)
                && LanguagePrimitives.GenericEqualityER(IndexName, obj.IndexName)
                && LanguagePrimitives.GenericEqualityER(Columns, obj.Columns);
        }

        public sealed override bool Equals(object obj)
        {
            // Null or another type gives false.
            var other = obj as CreateIndexStmt<t, e>;
            return other != null && Equals(other);
        }
    }
}
