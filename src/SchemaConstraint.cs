/*
 * Records one constraint of a schema as the owning table, the constraint's name and its column
 * set, held as an immutable value with structural equality. Hashing folds Columns, ConstraintName,
 * then TableName, each round adding the field hash to a shifted copy of the running value.
 * Equality compares the same three fields in the opposite order and returns at the first
 * difference.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// A constraint of the schema: its table, name and columns.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SchemaConstraint : IEquatable<SchemaConstraint>, IStructuralEquatable
    {
        public SchemaConstraint(QualifiedObjectName tableName, Name constraintName, FSharpSet<Name> columns)
        {
            TableName = tableName;
            ConstraintName = constraintName;
            // Columns is an F# set, so insertion order and repeats are lost: constraints built
            // from columns (a, b) and (b, a, a) are equal.
            Columns = columns;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName TableName { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Name ConstraintName { get; }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpSet<Name> Columns { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<SchemaConstraint, string>, Unit, string, string, SchemaConstraint>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // Starting from 0, the first round has no shift term, so this step yields -1640531527
            // + hash(Columns).
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Columns) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, ConstraintName) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, TableName) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as SchemaConstraint;
            if (other == null) return false;
            // Two constraints with the same name on different tables are unequal, because
            // TableName is part of the comparison.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, TableName, other.TableName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, ConstraintName, other.ConstraintName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Columns, other.Columns);
        }

        public bool Equals(SchemaConstraint obj)
        {
            if (obj == null) return false;
            // Compares the same fields in the same order as the comparer overload, but with
            // equivalence-relation equality and no comparer.
            return LanguagePrimitives.GenericEqualityER(TableName, obj.TableName)
                && LanguagePrimitives.GenericEqualityER(ConstraintName, obj.ConstraintName)
                && LanguagePrimitives.GenericEqualityER(Columns, obj.Columns);
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as SchemaConstraint;
            return other != null && Equals(other);
        }
    }
}
