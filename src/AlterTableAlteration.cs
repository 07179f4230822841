/*
 * Models one alteration in an ALTER TABLE statement as a closed set of ten cases: rename, add
 * column, constraint or default, drop column, constraint or default, and change a column's type,
 * nullability or collation. Callers build instances only through the static New* factories, and
 * each factory creates a nested subclass that stores a fixed tag from 0 to 9. Callers then test
 * the case with the Is* properties and read its fields from the subclass. Hashing and both
 * equality paths first match on that tag and then compare the case's fields, so two values are
 * equal only when they are the same case with equal fields.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// Marked with FSharp.Core's CompilationMapping as a sum type so F# code and printing see it as
    /// a union, with t and e passed through to column definitions, constraints and expressions.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class AlterTableAlteration<t, e> : IEquatable<AlterTableAlteration<t, e>>, IStructuralEquatable
    {
        /// <summary>
        /// Holds which of the ten cases this instance is. Each nested subclass passes its own
        /// distinct constant, and the equality methods depend on that when they cast the other
        /// operand.
        /// </summary>
        internal readonly int _tag;

        /// <summary>
        /// Internal, so no type outside this assembly can add a case or choose a tag.
        /// </summary>
        internal AlterTableAlteration(int tag)
        {
            _tag = tag;
        }

        /// <summary>
        /// Reports the case number, which matches the index given in each factory's UnionCase
        /// attribute.
        /// </summary>
        public int Tag => _tag;

        /// <summary>
        /// Each factory returns the base type, so callers must use the Is* properties or a type
        /// test to learn the case.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static AlterTableAlteration<t, e> NewRenameTo(Name item) => new RenameTo(item);
        /// <summary>
        /// Each Is* property only compares Tag with a constant and does not inspect the stored
        /// fields.
        /// </summary>
        public bool IsRenameTo => Tag == 0;

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static AlterTableAlteration<t, e> NewAddColumn(WithSource<ColumnDef<t, e>> item) => new AddColumn(item);
        public bool IsAddColumn => Tag == 1;

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static AlterTableAlteration<t, e> NewAddConstraint(WithSource<TableConstraint<t, e>> item) =>
            new AddConstraint(item);
        public bool IsAddConstraint => Tag == 2;

        /// <summary>
        /// AddDefault is the only case with two fields: the column name and the default expression.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static AlterTableAlteration<t, e> NewAddDefault(Name _column, Expr<t, e> _defaultValue) =>
            new AddDefault(_column, _defaultValue);
        public bool IsAddDefault => Tag == 3;

        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static AlterTableAlteration<t, e> NewDropColumn(Name _column) => new DropColumn(_column);
        public bool IsDropColumn => Tag == 4;

        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        public static AlterTableAlteration<t, e> NewDropConstraint(Name _constr) => new DropConstraint(_constr);
        public bool IsDropConstraint => Tag == 5;

        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        public static AlterTableAlteration<t, e> NewDropDefault(Name _column) => new DropDefault(_column);
        public bool IsDropDefault => Tag == 6;

        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        public static AlterTableAlteration<t, e> NewChangeType(AlterTableChangeType<e> item) => new ChangeType(item);
        public bool IsChangeType => Tag == 7;

        [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
        public static AlterTableAlteration<t, e> NewChangeNullability(AlterTableChangeNullability<e> item) =>
            new ChangeNullability(item);
        public bool IsChangeNullability => Tag == 8;

        [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
        public static AlterTableAlteration<t, e> NewChangeCollation(AlterTableChangeCollation<e> item) =>
            new ChangeCollation(item);
        public bool IsChangeCollation => Tag == 9;

        /// <summary>
        /// "%+A" is F#'s structured format, which prints the case name and its fields, including
        /// non-public ones.
        /// </summary>
        public override string ToString()
        {
            var format = new PrintfFormat<FSharpFunc<AlterTableAlteration<t, e>, string>, Unit, string, string, AlterTableAlteration<t, e>>("%+A");
            return ExtraTopLevelOperators.PrintFormatToString(format).Invoke(this);
        }

        /// <summary>
        /// Mixes a running hash into a seed. Worked example with seed 3: (3 &lt;&lt; 6) + (3
        /// &gt;&gt; 2) = 192 + 0 = 192, so the result is -1640531527 + hash + 192. In the default
        /// unchecked context, any overflow wraps around.
        /// </summary>
        private static int Combine(int seed, int hash) =>
            -1640531527 + (hash + ((seed << 6) + (seed >> 2)));

        /// <summary>
        /// Hashes any field through FSharp.Core's generic structural hashing, using the comparer
        /// the caller supplied.
        /// </summary>
        private static int Hash<T>(IEqualityComparer comp, T value) =>
            LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, value);

        /// <summary>
        /// Starts from the case's tag and folds in the field hashes, so equal fields under
        /// different cases, for example DropColumn and DropDefault on the same name, usually give
        /// different hashes.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            switch (this)
            {
                case RenameTo renameTo:
                    return Combine(0, Hash(comp, renameTo.item));
                case AddColumn addColumn:
                    return Combine(1, Hash(comp, addColumn.item));
                case AddConstraint addConstraint:
                    return Combine(2, Hash(comp, addConstraint.item));
                case AddDefault addDefault:
                    {
                        // The default expression is folded in before the column name. Keep this
                        // order as it is, because swapping it changes every stored hash for this
                        // case.
                        var hash = Combine(3, Hash(comp, addDefault._defaultValue));
                        return Combine(hash, Hash(comp, addDefault._column));
                    }
                case DropColumn dropColumn:
                    return Combine(4, Hash(comp, dropColumn._column));
                case DropConstraint dropConstraint:
                    return Combine(5, Hash(comp, dropConstraint._constr));
                case DropDefault dropDefault:
                    return Combine(6, Hash(comp, dropDefault._column));
                // These three cases call their item's own comparer-aware GetHashCode instead of
                // the generic Hash helper.
                case ChangeType changeType:
                    return Combine(7, changeType.item.GetHashCode(comp));
                case ChangeNullability changeNullability:
                    return Combine(8, changeNullability.item.GetHashCode(comp));
                case ChangeCollation changeCollation:
                    return Combine(9, changeCollation.item.GetHashCode(comp));
                // Reached only by a subclass that is not one of the ten cases above. It gives such
                // a value a constant hash.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Uses FSharp.Core's generic equality comparer, so this hash stays in line with the
        /// parameterless Equals below.
        /// </summary>
        public sealed override int GetHashCode() =>
            GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// The comparer-aware equality used for structural comparison. It passes comp down to every
        /// field comparison.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as AlterTableAlteration<t, e>;
            if (other == null) return false;
            // Equal tags mean the same nested subclass, which is why the casts in the switch below
            // cannot fail once this check passes.
            if (_tag != other._tag) return false;
            switch (this)
            {
                case RenameTo renameTo:
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
                        comp, renameTo.item, ((RenameTo)other).item);
                case AddColumn addColumn:
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
                        comp, addColumn.item, ((AddColumn)other).item);
                case AddConstraint addConstraint:
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
                        comp, addConstraint.item, ((AddConstraint)other).item);
                case AddDefault addDefault:
                    {
                        var otherDefault = (AddDefault)other;
                        // Compares the column first and uses &&, so a different column name skips
                        // comparing the default expression.
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
                                comp, addDefault._column, otherDefault._column)
                            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
                                comp, addDefault._defaultValue, otherDefault._defaultValue);
                    }
                case DropColumn dropColumn:
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
                        comp, dropColumn._column, ((DropColumn)other)._column);
                case DropConstraint dropConstraint:
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
                        comp, dropConstraint._constr, ((DropConstraint)other)._constr);
                case DropDefault dropDefault:
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
                        comp, dropDefault._column, ((DropDefault)other)._column);
                case ChangeType changeType:
                    // These three cases pass the comparer on to the item's own Equals overload.
                    return changeType.item.Equals(((ChangeType)other).item, comp);
                case ChangeNullability changeNullability:
                    return changeNullability.item.Equals(((ChangeNullability)other).item, comp);
                case ChangeCollation changeCollation:
                    return changeCollation.item.Equals(((ChangeCollation)other).item, comp);
                default:
                    // Only a subclass outside the ten cases gets here, and it is never equal to
                    // anything.
                    return false;
            }
        }

        /// <summary>
        /// Typed equality, as used by IEquatable. Fields are compared with FSharp.Core's
        /// equivalence-relation generic equality rather than a supplied comparer.
        /// </summary>
        public bool Equals(AlterTableAlteration<t, e> obj)
        {
            // A null argument is unequal. Note that this instance is never null when the method is
            // called on it.
            if (obj == null) return false;
            if (_tag != obj._tag) return false;
            switch (this)
            {
                case RenameTo renameTo:
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
                        renameTo.item, ((RenameTo)obj).item);
                case AddColumn addColumn:
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
                        addColumn.item, ((AddColumn)obj).item);
                case AddConstraint addConstraint:
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
                        addConstraint.item, ((AddConstraint)obj).item);
                case AddDefault addDefault:
                    {
                        var otherDefault = (AddDefault)obj;
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
                                addDefault._column, otherDefault._column)
                            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
                                addDefault._defaultValue, otherDefault._defaultValue);
                    }
                case DropColumn dropColumn:
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
                        dropColumn._column, ((DropColumn)obj)._column);
                case DropConstraint dropConstraint:
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
                        dropConstraint._constr, ((DropConstraint)obj)._constr);
                case DropDefault dropDefault:
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
                        dropDefault._column, ((DropDefault)obj)._column);
                case ChangeType changeType:
                    // These three cases call their item's typed Equals, matching the comparer-free
                    // semantics used above.
                    return changeType.item.Equals(((ChangeType)obj).item);
                case ChangeNullability changeNullability:
                    return changeNullability.item.Equals(((ChangeNullability)obj).item);
                case ChangeCollation changeCollation:
                    return changeCollation.item.Equals(((ChangeCollation)obj).item);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sealed so that every subclass shares one definition. It rejects anything that is not an
        /// AlterTableAlteration with the same t and e, then forwards to the typed Equals.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            var other = obj as AlterTableAlteration<t, e>;
            return other != null && Equals(other);
        }

        /// <summary>
        /// RenameTo carries only the new name. Like every case below, it is public for pattern
        /// matching, but it can only be created within the assembly.
        /// </summary>
        [Serializable]
        public class RenameTo : AlterTableAlteration<t, e>
        {
            internal readonly Name item;

            internal RenameTo(Name item) : base(0)
            {
                this.item = item;
            }

            /// <summary>
            /// The Field mapping (0, 0) marks this as field 0 of case 0, and the later cases follow
            /// the same (tag, index) scheme.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public Name Item => item;
        }

        [Serializable]
        public class AddColumn : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// The column definition keeps its WithSource wrapper, so its source information takes
            /// part in hashing and equality.
            /// </summary>
            internal readonly WithSource<ColumnDef<t, e>> item;

            internal AddColumn(WithSource<ColumnDef<t, e>> item) : base(1)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public WithSource<ColumnDef<t, e>> Item => item;
        }

        [Serializable]
        public class AddConstraint : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// The constraint also keeps its WithSource wrapper, which likewise takes part in
            /// hashing and equality.
            /// </summary>
            internal readonly WithSource<TableConstraint<t, e>> item;

            internal AddConstraint(WithSource<TableConstraint<t, e>> item) : base(2)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public WithSource<TableConstraint<t, e>> Item => item;
        }

        [Serializable]
        public class AddDefault : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// Holds the column that receives the default. The column and defaultValue properties
            /// expose this field and the one below under lowercase names.
            /// </summary>
            internal readonly Name _column;
            internal readonly Expr<t, e> _defaultValue;

            internal AddDefault(Name _column, Expr<t, e> _defaultValue) : base(3)
            {
                this._column = _column;
                this._defaultValue = _defaultValue;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            public Name column => _column;
            /// <summary>
            /// Field index 1 of case 3 is the default expression, which comes after the column at
            /// index 0.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
            public Expr<t, e> defaultValue => _defaultValue;
        }

        [Serializable]
        public class DropColumn : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// Holds the name of the column to drop, read through the column property.
            /// </summary>
            internal readonly Name _column;

            internal DropColumn(Name _column) : base(4)
            {
                this._column = _column;
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            public Name column => _column;
        }

        [Serializable]
        public class DropConstraint : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// Holds the name of the constraint to drop. It is the only case field named constr.
            /// </summary>
            internal readonly Name _constr;

            internal DropConstraint(Name _constr) : base(5)
            {
                this._constr = _constr;
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            public Name constr => _constr;
        }

        [Serializable]
        public class DropDefault : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// Holds the column whose default is removed. Its field name matches DropColumn, but
            /// its tag of 6 keeps the two cases apart in equality.
            /// </summary>
            internal readonly Name _column;

            internal DropDefault(Name _column) : base(6)
            {
                this._column = _column;
            }

            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            public Name column => _column;
        }

        [Serializable]
        public class ChangeType : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// Uses only the e type parameter, and its hashing and equality are delegated to
            /// AlterTableChangeType.
            /// </summary>
            internal readonly AlterTableChangeType<e> item;

            internal ChangeType(AlterTableChangeType<e> item) : base(7)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            public AlterTableChangeType<e> Item => item;
        }

        [Serializable]
        public class ChangeNullability : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// Uses only the e type parameter. Equality and hashing go to
            /// AlterTableChangeNullability's own methods.
            /// </summary>
            internal readonly AlterTableChangeNullability<e> item;

            internal ChangeNullability(AlterTableChangeNullability<e> item) : base(8)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
            public AlterTableChangeNullability<e> Item => item;
        }

        [Serializable]
        public class ChangeCollation : AlterTableAlteration<t, e>
        {
            /// <summary>
            /// Tag 9 is the highest case number. Adding a case means a new tag, a new factory, and
            /// a new branch in the hash and both Equals switches.
            /// </summary>
            internal readonly AlterTableChangeCollation<e> item;

            internal ChangeCollation(AlterTableChangeCollation<e> item) : base(9)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
            public AlterTableChangeCollation<e> Item => item;
        }
    }
}
