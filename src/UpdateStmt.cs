/*
 * Describes an UPDATE as the target table, an ordered list of column and expression pairs, and an
 * optional WHERE expression, held in an immutable record with structural equality. Hashing folds
 * Where, Set and UpdateTable in that order. Equality checks the fields the other way round and
 * returns at the first mismatch.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// UPDATE a table: each column set to an expression, with an optional WHERE condition.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class UpdateStmt<t, e> : IEquatable<UpdateStmt<t, e>>, IStructuralEquatable
    {
        public UpdateStmt(QualifiedObjectName updateTable, FSharpList<Tuple<Name, Expr<t, e>>> set, FSharpOption<Expr<t, e>> where)
        {
            UpdateTable = updateTable;
            // Set is an F# list of tuples, so for two statements to be equal the pair order must
            // match, and so must each pair's column and expression.
            Set = set;
            // Where is an F# option, so a statement with None is unequal to any with Some,
            // whatever the other fields hold.
            Where = where;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName UpdateTable { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<Tuple<Name, Expr<t, e>>> Set { get; }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpOption<Expr<t, e>> Where { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<UpdateStmt<t, e>, string>, Unit, string, string, UpdateStmt<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // Where is folded first, so two more rounds of shifting scramble its hash before the
            // result. UpdateTable, folded last, is added without a shift.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Where) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Set) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, UpdateTable) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as UpdateStmt<t, e>;
            if (other == null) return false;
            // Passing comp down means the expressions inside Set and Where compare under the
            // caller's comparer.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, UpdateTable, other.UpdateTable)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Set, other.Set)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Where, other.Where);
        }

        public bool Equals(UpdateStmt<t, e> obj)
        {
            if (obj == null) return false;
            return LanguagePrimitives.GenericEqualityER(UpdateTable, obj.UpdateTable)
                && LanguagePrimitives.GenericEqualityER(Set, obj.Set)
                && LanguagePrimitives.GenericEqualityER(Where, obj.Where);
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as UpdateStmt<t, e>;
            // Null or another type is unequal; otherwise the typed overload decides.
            return other != null && Equals(other);
        }
    }
}
