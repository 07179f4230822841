/*
 * Defines a closed set of four schema object kinds as a tagged base class with one nested subclass
 * per kind, plus an index record holding a table name, an index name and a column set. Factory
 * methods create each case and stamp an integer tag. Equality, hashing and the Is* properties read
 * that tag to pick the right subclass before casting. Equality and hashing compare the tag first
 * and then defer to the wrapped item, so cases of different kinds are never equal. The index
 * record adds structural ordering by table name, then index name, then columns, with a matching
 * structural hash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Taltevan.SQL.Compiler
{
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class SchemaObject : IEquatable<SchemaObject>, IStructuralEquatable
    {
        /// <summary>
        /// 0 table, 1 view, 2 index, 3 constraint. It is set once in the constructor and read by
        /// every equality and hash switch.
        /// </summary>
        internal readonly int _tag;

        internal SchemaObject(int tag)
        {
            _tag = tag;
        }

        /// <summary>
        /// The parameter needs global:: because, inside this class, the nested SchemaTable subclass
        /// hides the namespace-level SchemaTable type of the same name.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static SchemaObject NewSchemaTable(global::Taltevan.SQL.Compiler.SchemaTable item) =>
            new SchemaTable(item);

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static SchemaObject NewSchemaView(global::Taltevan.SQL.Compiler.SchemaView item) =>
            new SchemaView(item);

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static SchemaObject NewSchemaIndex(global::Taltevan.SQL.Compiler.SchemaIndex item) =>
            new SchemaIndex(item);

        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static SchemaObject NewSchemaConstraint(global::Taltevan.SQL.Compiler.SchemaConstraint item) =>
            new SchemaConstraint(item);

        public bool IsSchemaTable => Tag == 0;
        public bool IsSchemaView => Tag == 1;
        public bool IsSchemaIndex => Tag == 2;
        public bool IsSchemaConstraint => Tag == 3;

        public int Tag => _tag;

        public override string ToString()
        {
            // F# %+A structured printing shows the case name together with the wrapped item's
            // fields.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<SchemaObject, string>, Unit, string, string, SchemaObject>("%+A"))
                .Invoke(this);
        }

        /// <summary>
        /// Mixes the case tag into the item's hash. For tag 2 and item hash 10 this gives
        /// -1640531527 + (10 + 128 + 0) = -1640531389, so equal items in different cases usually
        /// hash apart.
        /// </summary>
        private static int CombineHash(int tag, int itemHash)
        {
            return -1640531527 + (itemHash + ((tag << 6) + (tag >> 2)));
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Tag 0 falls to the default branch. Each cast is valid because each tag is only
            // paired with its own subclass by the constructors.
            switch (Tag)
            {
                case 1:
                    return CombineHash(1, ((SchemaView)this).item.GetHashCode(comp));
                case 2:
                    return CombineHash(2, ((SchemaIndex)this).item.GetHashCode(comp));
                case 3:
                    return CombineHash(3, ((SchemaConstraint)this).item.GetHashCode(comp));
                default:
                    return CombineHash(0, ((SchemaTable)this).item.GetHashCode(comp));
            }
        }

        public sealed override int GetHashCode()
        {
            // Routes through the structural overload with F#'s generic equality comparer, so both
            // hash paths give the same value.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as SchemaObject;
            if (other == null) return false;
            // Checking tags before the switch keeps the casts of other valid. It also makes
            // different kinds unequal even when their items would compare equal.
            if (_tag != other._tag) return false;
            switch (Tag)
            {
                case 1:
                    return ((SchemaView)this).item.Equals(((SchemaView)other).item, comp);
                case 2:
                    return ((SchemaIndex)this).item.Equals(((SchemaIndex)other).item, comp);
                case 3:
                    return ((SchemaConstraint)this).item.Equals(((SchemaConstraint)other).item, comp);
                default:
                    return ((SchemaTable)this).item.Equals(((SchemaTable)other).item, comp);
            }
        }

        /// <summary>
        /// Uses the same tag-then-item logic as the comparer overload, but item equality uses each
        /// item's own Equals with no comparer passed.
        /// </summary>
        public bool Equals(SchemaObject obj)
        {
            if (obj == null) return false;
            if (_tag != obj._tag) return false;
            switch (Tag)
            {
                case 1:
                    return ((SchemaView)this).item.Equals(((SchemaView)obj).item);
                case 2:
                    return ((SchemaIndex)this).item.Equals(((SchemaIndex)obj).item);
                case 3:
                    return ((SchemaConstraint)this).item.Equals(((SchemaConstraint)obj).item);
                default:
                    return ((SchemaTable)this).item.Equals(((SchemaTable)obj).item);
            }
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as SchemaObject;
            // Any argument that is not a SchemaObject, null included, gives false instead of
            // throwing.
            return other != null && Equals(other);
        }

        [Serializable]
        public class SchemaTable : SchemaObject
        {
            /// <summary>
            /// The base class's equality and hash switches read this field directly, and Item
            /// exposes it publicly.
            /// </summary>
            internal readonly global::Taltevan.SQL.Compiler.SchemaTable item;

            internal SchemaTable(global::Taltevan.SQL.Compiler.SchemaTable item) : base(0)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public global::Taltevan.SQL.Compiler.SchemaTable Item => item;
        }

        [Serializable]
        public class SchemaView : SchemaObject
        {
            internal readonly global::Taltevan.SQL.Compiler.SchemaView item;

            /// <summary>
            /// Tag 1 must agree with the case number in the Item mapping and with the IsSchemaView
            /// check.
            /// </summary>
            internal SchemaView(global::Taltevan.SQL.Compiler.SchemaView item) : base(1)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public global::Taltevan.SQL.Compiler.SchemaView Item => item;
        }

        [Serializable]
        public class SchemaIndex : SchemaObject
        {
            internal readonly global::Taltevan.SQL.Compiler.SchemaIndex item;

            internal SchemaIndex(global::Taltevan.SQL.Compiler.SchemaIndex item) : base(2)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public global::Taltevan.SQL.Compiler.SchemaIndex Item => item;
        }

        [Serializable]
        public class SchemaConstraint : SchemaObject
        {
            internal readonly global::Taltevan.SQL.Compiler.SchemaConstraint item;

            internal SchemaConstraint(global::Taltevan.SQL.Compiler.SchemaConstraint item) : base(3)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            public global::Taltevan.SQL.Compiler.SchemaConstraint Item => item;
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SchemaIndex
        : IEquatable<SchemaIndex>, IStructuralEquatable, IComparable<SchemaIndex>, IComparable, IStructuralComparable
    {
        public SchemaIndex(QualifiedObjectName tableName, Name indexName, FSharpSet<Name> columns)
        {
            TableName = tableName;
            IndexName = indexName;
            // Because Columns is an F# set, two indexes given the same columns in a different
            // order, or with repeats, hold equal sets.
            Columns = columns;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName TableName { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Name IndexName { get; }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpSet<Name> Columns { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<SchemaIndex, string>, Unit, string, string, SchemaIndex>("%+A"))
                .Invoke(this);
        }

        public int CompareTo(SchemaIndex obj)
        {
            return CompareTo(obj, LanguagePrimitives.GenericComparer);
        }

        /// <summary>
        /// Casts without a type check, so a non-SchemaIndex argument throws InvalidCastException. A
        /// null argument casts to null and yields 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((SchemaIndex)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            return CompareTo((SchemaIndex)obj, comp);
        }

        private int CompareTo(SchemaIndex other, IComparer comp)
        {
            // Any index compares greater than null.
            if (other == null) return 1;
            // Orders by table name, then index name, then column set, and the first nonzero result
            // decides. For example, indexes on different tables never reach the column comparison.
            var result = TableName.CompareTo(other.TableName, comp);
            if (result != 0) return result;
            result = LanguagePrimitives.GenericComparisonWithComparer(comp, IndexName, other.IndexName);
            if (result != 0) return result;
            return LanguagePrimitives.GenericComparisonWithComparer(comp, Columns, other.Columns);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            var hash = 0;
            // Folds the fields in reverse declaration order, mixing the previous hash at each
            // step. The first step starts from 0, where both shifts are 0, so it yields
            // -1640531527 + the Columns hash.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Columns) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, IndexName) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (TableName.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as SchemaIndex;
            if (other == null) return false;
            // Stops at the first unequal field, checking table name before index name and column
            // set.
            return TableName.Equals(other.TableName, comp)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, IndexName, other.IndexName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Columns, other.Columns);
        }

        public bool Equals(SchemaIndex obj)
        {
            if (obj == null) return false;
            // Unlike the comparer overload, this uses F#'s default generic equality for the index
            // name and column set.
            return TableName.Equals(obj.TableName)
                && LanguagePrimitives.GenericEqualityER(IndexName, obj.IndexName)
                && LanguagePrimitives.GenericEqualityER(Columns, obj.Columns);
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as SchemaIndex;
            // Delegates to the typed overload, so object equality and IEquatable equality agree.
            return other != null && Equals(other);
        }
    }
}
