/*
 * Holds a table's name with its lists of column definitions and table constraints, each entry
 * wrapped in WithSource, as an immutable record. Equality compares the three fields in order. The
 * hash folds them from last to first, and ToString prints the nested lists in full.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// CREATE TABLE with its column definitions and table constraints.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class CreateTableStmt<t, e> : IEquatable<CreateTableStmt<t, e>>, IStructuralEquatable
    {
        public CreateTableStmt(QualifiedObjectName tableName, FSharpList<WithSource<ColumnDef<t, e>>> columns, FSharpList<WithSource<TableConstraint<t, e>>> constraints)
        {
            TableName = tableName;
            Columns = columns;
            Constraints = constraints;
        }

        /// <summary>
        /// Field numbers give F# reflection the order TableName, Columns, Constraints.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName TableName { get; }
        /// <summary>
        /// Each column keeps its WithSource wrapper, so the column's position travels with it.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<WithSource<ColumnDef<t, e>>> Columns { get; }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpList<WithSource<TableConstraint<t, e>>> Constraints { get; }

        public override string ToString()
        {
            // The %A structured printer descends into both lists and their wrappers.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<CreateTableStmt<t, e>, string>, Unit, string, string, CreateTableStmt<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // Both lists are hashed structurally, so adding, removing or reordering a column or
            // constraint changes the result.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Constraints) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Columns) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, TableName) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as CreateTableStmt<t, e>;
            if (other == null) return false;
            // The wrappers are compared as whole values, so WithSource's own equality decides
            // whether source positions affect the result. Lists must match element by element in
            // order.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, TableName, other.TableName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Columns, other.Columns)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Constraints, other.Constraints);
        }

        public bool Equals(CreateTableStmt<t, e> obj)
        {
            if (obj == null) return false;
            // Uses F#'s ER generic equality for all three fields, checking TableName first.
            return LanguagePrimitives.GenericEqualityER(TableName, obj.TableName)
                && LanguagePrimitives.GenericEqualityER(Columns, obj.Columns)
                && LanguagePrimitives.GenericEqualityER(Constraints, obj.Constraints);
        }

        public sealed override bool Equals(object obj)
        {
            // Null or an object of another type gives false.
            var other = obj as CreateTableStmt<t, e>;
            return other != null && Equals(other);
        }
    }
}
