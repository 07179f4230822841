/*
 * Represents a bind parameter as a one-case union that wraps a Name, and gives it value semantics.
 * Equality, ordering and hashing all defer to the wrapped Name through the F# core comparison and
 * hashing helpers, so two parameters with equal names act as the same key in dictionaries and
 * sorted sets. ToString gives the SQL form by putting "@" before the name's Value, while the
 * debugger view uses the structured %A format.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

#pragma warning disable 660, 661

namespace Taltevan.SQL.Compiler
{
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class BindParameter : IEquatable<BindParameter>, IComparable<BindParameter>, IComparable, IStructuralEquatable, IStructuralComparable
    {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static BindParameter NewNamedParameter(Name item) { return new BindParameter(item); }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Name item;
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public Name Item { [DebuggerNonUserCode] get { return this.item; } }
        /// <summary>
        /// With a single case, the tag is fixed at 0.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return 0;
            }
        }

        [DebuggerNonUserCode]
        internal BindParameter(Name item)
        {
            this.item = item;
        }

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<BindParameter, string>>(
                new PrintfFormat<FSharpFunc<BindParameter, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// A null sorts before any instance, and two nulls compare equal. Otherwise the result
        /// follows the Name ordering under the default generic comparer.
        /// </summary>
        public int CompareTo(BindParameter obj)
        {
            if (this == null)
            {
                return (obj == null) ? 0 : -1;
            }
            else
            {
                if (obj == null)
                {
                    return 1;
                }
                else
                {
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Name>(LanguagePrimitives.GenericComparer, this.item, obj.item);
                }
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException for a non-null argument of another type instead of
        /// returning an ordering.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((BindParameter)obj);
        }

        /// <summary>
        /// Same null handling as the typed overload, but the names are compared with the caller's
        /// comparer, so a structural comparison of a containing value passes its comparer down.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            BindParameter objTyped = (BindParameter)(obj);
            if (this == null)
            {
                return (objTyped == null) ? 0 : -1;
            }
            else
            {
                if (objTyped == null)
                {
                    return 1;
                }
                else
                {
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Name>(comp, this.item, objTyped.item);
                }
            }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The seed is 0, so the shift terms add nothing and the hash is -1640531527 plus the
            // name's hash; a name hashing to 5 gives -1640531522.
            return (this == null) ? 0 : -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Name>(comp, this.item) + ((0 << 6) + (0 >> 2)));
        }
        /// <summary>
        /// Hashing with the same generic equality comparer that backs equality keeps equal names on
        /// equal hashes.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Returns false when obj is null or not a BindParameter. Otherwise names are matched with
        /// the supplied comparer.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                var objTyped = obj as BindParameter;
                return objTyped != null ? LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Name>(comp, this.item, objTyped.item) : false;
            }
            else
            {
                return obj == null;
            }
        }

        public override string ToString()
        {
            return "@" + this.item.Value;
        }

        public bool Equals(BindParameter obj)
        {
            if (this == null)
            {
                return obj == null;
            }
            else
            {
                // This path takes no comparer and uses the default generic equality for the names.
                return obj == null ? false : LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Name>(this.item, obj.item);
            }
        }
        /// <summary>
        /// A null or a value of another type gives false before the typed overload is reached.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            var objTyped = obj as BindParameter;
            return (objTyped == null) ? false : Equals(objTyped);
        }
    }
}

#pragma warning restore 660, 661
