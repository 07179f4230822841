/*
 * Holds the target table of a delete and an optional condition as an immutable record. Equality
 * compares the table and then the option, the hash folds both, and ToString prints the record by
 * field. The example builds one with no condition.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// DELETE FROM a table, with an optional WHERE condition.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class DeleteStmt<t, e> : IEquatable<DeleteStmt<t, e>>, IStructuralEquatable
    {
        public DeleteStmt(QualifiedObjectName deleteFrom, FSharpOption<Expr<t, e>> where)
        {
            DeleteFrom = deleteFrom;
            Where = where;
        }

        /// <summary>
        /// The field numbers order the record as DeleteFrom, then Where, for F# reflection.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName DeleteFrom { get; }
        /// <summary>
        /// F# represents None as null, so a delete without a condition holds null here.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<Expr<t, e>> Where { get; }

        public override string ToString()
        {
            // The %A printer shows None or Some with the condition inside it.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<DeleteStmt<t, e>, string>, Unit, string, string, DeleteStmt<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // The option is hashed through F#'s generic hash, which accepts the null that stands
            // for None.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Where) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, DeleteFrom) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as DeleteStmt<t, e>;
            if (other == null) return false;
            // Generic equality treats two nulls as equal, so two deletes from the same table
            // without a condition compare equal.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, DeleteFrom, other.DeleteFrom)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Where, other.Where);
        }

        public bool Equals(DeleteStmt<t, e> obj)
        {
            if (obj == null) return false;
            // Uses F#'s ER generic equality for both fields rather than a passed comparer.
            return LanguagePrimitives.GenericEqualityER(DeleteFrom, obj.DeleteFrom)
                && LanguagePrimitives.GenericEqualityER(Where, obj.Where);
        }

        public sealed override bool Equals(object obj)
        {
            // Null or an object of another type gives false.
            var other = obj as DeleteStmt<t, e>;
            return other != null && Equals(other);
        }
    }
}
