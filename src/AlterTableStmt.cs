/*
 * Ties a qualified table name to one alteration as an immutable record. Equality, hashing and
 * printing reach into the alteration, so two statements built separately with the same table and
 * the same change compare equal. The example's two AddDefault calls rely on this.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// ALTER TABLE: the table and the change made to it.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class AlterTableStmt<t, e> : IEquatable<AlterTableStmt<t, e>>, IStructuralEquatable
    {
        public AlterTableStmt(QualifiedObjectName table, AlterTableAlteration<t, e> alteration)
        {
            Table = table;
            Alteration = alteration;
        }

        /// <summary>
        /// Field numbers set the order F# reflection sees: Table, then Alteration.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName Table { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public AlterTableAlteration<t, e> Alteration { get; }

        public override string ToString()
        {
            // The %A printer recurses into the alteration, so the text shows the whole change
            // tree.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<AlterTableStmt<t, e>, string>, Unit, string, string, AlterTableStmt<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // Alteration is hashed through its own structural hash, so any change inside it, such
            // as a different default literal, feeds into this value.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Alteration) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Table) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as AlterTableStmt<t, e>;
            if (other == null) return false;
            // Table is compared first, and the alteration tree is compared only if the tables
            // match.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, Table, other.Table)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Alteration, other.Alteration);
        }

        public bool Equals(AlterTableStmt<t, e> obj)
        {
            if (obj == null) return false;
            // Uses F#'s ER generic equality on both fields. Alteration's equality decides the
            // example's true and false results.
            return LanguagePrimitives.GenericEqualityER(Table, obj.Table)
                && LanguagePrimitives.GenericEqualityER(Alteration, obj.Alteration);
        }

        public sealed override bool Equals(object obj)
        {
            // Null or another type gives false; otherwise the typed Equals compares the fields.
            var other = obj as AlterTableStmt<t, e>;
            return other != null && Equals(other);
        }
    }
}
