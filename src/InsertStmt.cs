/*
 * Describes an INSERT as the target table, its column list and the select that supplies the rows,
 * held as an immutable value with structural equality. Equality checks the fields in declared
 * order and stops at the first mismatch. Hashing folds the same fields in reverse, so both must be
 * updated together if a field is added or reordered.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// INSERT INTO a table's columns the rows of a select statement.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class InsertStmt<t, e> : IEquatable<InsertStmt<t, e>>, IStructuralEquatable
    {
        public InsertStmt(QualifiedObjectName insertInto, FSharpList<Name> columns, WithSource<SelectStmtCore<t, e>> data)
        {
            InsertInto = insertInto;
            // Columns is an F# list, so column order and repeats count for equality: columns (a,
            // b) and (b, a) give different statements.
            Columns = columns;
            Data = data;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName InsertInto { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<Name> Columns { get; }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public WithSource<SelectStmtCore<t, e>> Data { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<InsertStmt<t, e>, string>, Unit, string, string, InsertStmt<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // Data is folded first, so two later rounds of shifting scramble its hash. InsertInto,
            // folded last, is added directly.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Data) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Columns) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, InsertInto) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as InsertStmt<t, e>;
            if (other == null) return false;
            // The comparer is passed down to every field, so a caller's comparer also governs the
            // nested select.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, InsertInto, other.InsertInto)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Columns, other.Columns)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Data, other.Data);
        }

        public bool Equals(InsertStmt<t, e> obj)
        {
            if (obj == null) return false;
            // Typed comparison uses FSharp.Core's equivalence-relation equality on each field
            // rather than any comparer.
            return LanguagePrimitives.GenericEqualityER(InsertInto, obj.InsertInto)
                && LanguagePrimitives.GenericEqualityER(Columns, obj.Columns)
                && LanguagePrimitives.GenericEqualityER(Data, obj.Data);
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as InsertStmt<t, e>;
            return other != null && Equals(other);
        }
    }
}
