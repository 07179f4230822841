/*
 * Models a two-valued sort direction, ascending or descending, as a sealed class that carries an
 * integer tag. The two values are shared static instances, created once and returned by the static
 * properties. Equality, ordering and hashing all compare only the tag. Text for ToString and the
 * debugger comes from F# printf structured formatting.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class OrderDirection : IEquatable<OrderDirection>, IComparable, IComparable<OrderDirection>, System.Collections.IStructuralEquatable, System.Collections.IStructuralComparable
    {
        [DebuggerNonUserCode]
        internal OrderDirection(int _tag) {
          this._tag = _tag;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public int Tag {
          [DebuggerNonUserCode]
          get {
            return _tag;
          }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static OrderDirection Ascending
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_Ascending; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsAscending {
          [DebuggerNonUserCode]
          get {
            // Tests the tag, not the instance, so any instance with tag 0 counts as ascending.
            return this.Tag == 0;
          }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static OrderDirection Descending
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get { return _unique_Descending; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsDescending {
          [DebuggerNonUserCode]
          get {
            return this.Tag == 1;
          }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly OrderDirection _unique_Ascending = new OrderDirection(0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly OrderDirection _unique_Descending = new OrderDirection(1);

        [DebuggerNonUserCode, SpecialName]
        internal object __DebugDisplay() {
          // Backs the DebuggerDisplay attribute on the class. It formats with the same %A style as
          // ToString but with extra format flags.
          return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<OrderDirection, string>>(new PrintfFormat<FSharpFunc<OrderDirection, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        public override string ToString() {
          return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<OrderDirection, string>>(new PrintfFormat<FSharpFunc<OrderDirection, string>, Unit, string, string, OrderDirection>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders null below any instance and otherwise subtracts the tags. For example, Descending
        /// compared with Ascending gives 1 - 0 = 1, so Ascending sorts first.
        /// </summary>
        public int CompareTo(OrderDirection obj) {
          if (this != null) {
            if (obj != null) {
              int thisTag = this._tag;
              int otherTag = obj._tag;
              if (thisTag == otherTag) {
                return 0;
              }
              return thisTag - otherTag;
            }
            return 1;
          }
          if (obj != null) {
            return -1;
          }
          return 0;
        }

        public int CompareTo(object obj) {
            // A null argument casts to null and yields 1. A non-null object of another type throws
            // InvalidCastException from the cast.
            return this.CompareTo((OrderDirection) obj);
        }

        public int CompareTo(object other, System.Collections.IComparer comp) {
          // Follows the same null and tag rules as the typed CompareTo, so both paths give the
          // same order.
          OrderDirection orderDirection = (OrderDirection)other;
          if (this != null) {
            if (orderDirection != null) {
              int thisTag = this._tag;
              int otherTag = orderDirection._tag;
              if (thisTag == otherTag) {
                return 0;
              }
              return thisTag - otherTag;
            }
            return 1;
          }
          if (orderDirection != null) {
            return -1;
          }
          return 0;
        }
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
          if (this != null) {
            // The hash is the tag itself: 0 for Ascending and 1 for Descending. This matches the
            // equality methods, which also compare tags.
            return this._tag;
          }
          return 0;
        }
        public sealed override int GetHashCode() {
          return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object other, System.Collections.IEqualityComparer comp) {
          if (this != null) {
            // The as-cast turns an object of another type into null, so the result is false rather
            // than an exception.
            OrderDirection orderDirection = other as OrderDirection;
            if (orderDirection != null) {
              return this._tag == orderDirection._tag;
            }
            return false;
          }
          return other == null;
        }
        public bool Equals(OrderDirection obj) {
          if (this != null) {
            if (obj != null) {
              return this._tag == obj._tag;
            }
            return false;
          }
          return obj == null;
        }
        public sealed override bool Equals(object obj) {
          // Null or a different type gives false. Otherwise the typed Equals decides by tag.
          OrderDirection orderDirection = obj as OrderDirection;
          if (orderDirection != null) {
            return this.Equals(orderDirection);
          }
          return false;
        }
    }
}
