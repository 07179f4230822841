/*
 * Models a statement as a closed set of nine cases: alter table, create index, create table,
 * create view, delete, drop object, insert, select and update. Each case is a nested subclass that
 * holds one payload and passes a fixed integer tag to the shared base constructor. Callers build
 * values through the static New* factories, test the case with the Is* properties or Tag, and then
 * downcast to the nested class to read Item. Equality and hashing switch on the tag, reject
 * mismatched cases early and then delegate to the payload, so two statements are equal only when
 * they are the same case with equal payloads. Text for ToString and the debugger comes from
 * FSharp.Core's structured %A printing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// Abstract base of the union. NoComparison, together with implementing only the equality
    /// interfaces, means values can be compared for equality and hashed but have no ordering.
    /// DebuggerDisplay makes the debugger show the text from __DebugDisplay instead of the type
    /// name.
    /// </summary>
    [System.Serializable][System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")][Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)][Microsoft.FSharp.Core.NoComparison]
    public abstract class Stmt<t, e> : System.IEquatable<Stmt<t,e>>, System.Collections.IStructuralEquatable
    {
      /// <summary>
      /// Case discriminator, 0 through 8 in factory order. It is set once by the base constructor
      /// and read by Tag, the Is* properties and the equality and hash switches. Those switches
      /// cast this to a nested class based on the tag alone, so a tag must always match the
      /// subclass that passed it.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int _tag;
      /// <summary>
      /// Internal, so code outside the assembly can only get a value through the New* factories,
      /// and each factory fixes the nested class and therefore the tag.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode]
      internal Stmt(int _tag) {
        this._tag = _tag;
      }
      /// <summary>
      /// Each factory wraps its payload in the matching nested class and returns it typed as the
      /// base. Callers therefore see a Stmt and must check the tag before downcasting to reach
      /// Item. The payload is stored as given, with no check.
      /// </summary>
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      public static Stmt<t,e> NewAlterTableStmt(Taltevan.SQL.Compiler.AlterTableStmt<t,e> item) {
        return new Stmt<t,e>.AlterTableStmt(item);
      }
      /// <summary>
      /// Each Is* property compares Tag with its case's fixed number, so for any value built by the
      /// factories exactly one of the nine is true.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsAlterTableStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 0; }
      }
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      public static Stmt<t,e> NewCreateIndexStmt(Taltevan.SQL.Compiler.CreateIndexStmt<t,e> item) {
        return new Stmt<t,e>.CreateIndexStmt(item);
      }
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsCreateIndexStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 1; }
      }
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      public static Stmt<t,e> NewCreateTableStmt(Taltevan.SQL.Compiler.CreateTableStmt<t,e> item) {
        return new Stmt<t,e>.CreateTableStmt(item);
      }
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsCreateTableStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 2; }
      }
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
      public static Stmt<t,e> NewCreateViewStmt(Taltevan.SQL.Compiler.CreateViewStmt<t,e> item) {
        return new Stmt<t,e>.CreateViewStmt(item);
      }
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsCreateViewStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 3; }
      }
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
      public static Stmt<t,e> NewDeleteStmt(Taltevan.SQL.Compiler.DeleteStmt<t,e> item) {
        return new Stmt<t,e>.DeleteStmt(item);
      }
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsDeleteStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 4; }
      }
      /// <summary>
      /// The drop case is the only one whose payload takes just t and not e. Its nested class still
      /// derives from Stmt&lt;t,e&gt;, so it fits the same union.
      /// </summary>
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
      public static Stmt<t,e> NewDropObjectStmt(Taltevan.SQL.Compiler.DropObjectStmt<t> item) {
        return new Stmt<t,e>.DropObjectStmt(item);
      }
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsDropObjectStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 5; }
      }
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
      public static Stmt<t,e> NewInsertStmt(Taltevan.SQL.Compiler.InsertStmt<t,e> item) {
        return new Stmt<t,e>.InsertStmt(item);
      }
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsInsertStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 6; }
      }
      /// <summary>
      /// The select case holds its core wrapped in WithSource, while the other cases hold named
      /// statement types. Equality and hashing for this case go through FSharp.Core's generic
      /// helpers instead of methods on the payload.
      /// </summary>
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
      public static Stmt<t,e> NewSelectStmt(WithSource<SelectStmtCore<t,e>> item) {
        return new Stmt<t,e>.SelectStmt(item);
      }
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsSelectStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 7; }
      }
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
      public static Stmt<t,e> NewUpdateStmt(Taltevan.SQL.Compiler.UpdateStmt<t,e> item) {
        return new Stmt<t,e>.UpdateStmt(item);
      }
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsUpdateStmt {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this.Tag == 8; }
      }
      /// <summary>
      /// Exposes _tag for switching. The numbers follow factory order, so adding or reordering
      /// cases changes them and also changes every switch below that depends on them.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int Tag {
        [System.Diagnostics.DebuggerNonUserCode]
        get { return this._tag; }
      }
      /// <summary>
      /// Backs the DebuggerDisplay attribute. It formats this value with FSharp.Core's structured
      /// %A printer, using the flags and precision in the format string, so the debugger shows the
      /// case together with its payload contents.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode]
      [System.Runtime.CompilerServices.SpecialName]
      internal object __DebugDisplay() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Stmt<t,e>, string>>(new PrintfFormat<FSharpFunc<Stmt<t,e>, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }
      /// <summary>
      /// Renders the value with structured %A printing, as the case name followed by its payload,
      /// so text output mirrors the debugger view.
      /// </summary>
      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Stmt<t,e>, string>>(new PrintfFormat<FSharpFunc<Stmt<t,e>, string>, Unit, string, string, Stmt<t,e>>("%+A")).Invoke(this);
      }
      /// <summary>
      /// Hashes under a caller-supplied comparer. It starts from the case number, mixes it with two
      /// shifts, adds the payload's hash computed with the same comparer and offsets the total by a
      /// fixed constant. For tag 4: (4 &lt;&lt; 6) + (4 &gt;&gt; 2) = 256 + 1 = 257, then adding
      /// payload hash h gives -1640531527 + 257 + h. Arithmetic wraps on overflow in the default
      /// unchecked context.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this == null){ return 0; }
        else {
          int hashValue;
          // Each case casts this to its own nested class. The cast holds because every nested
          // class fixes its own tag in its constructor.
          switch(this.Tag) {
            case 0:
              var x0 = (Stmt<t,e>.AlterTableStmt)this;
              hashValue = 0;
              // For tag 0 both shifts give 0, so the result is just the constant plus the payload
              // hash. Equal payloads in different cases still hash differently through the case
              // term, for example 64 for tag 1.
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + x0.item.GetHashCode(comp));
            case 1:
              var x1 = (Stmt<t,e>.CreateIndexStmt)this;
              hashValue = 1;
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + x1.item.GetHashCode(comp));
            case 2:
              var x2 = (Stmt<t,e>.CreateTableStmt)this;
              hashValue = 2;
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + x2.item.GetHashCode(comp));
            case 3:
              var x3 = (Stmt<t,e>.CreateViewStmt)this;
              hashValue = 3;
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + x3.item.GetHashCode(comp));
            case 4:
              var x4 = (Stmt<t,e>.DeleteStmt)this;
              hashValue = 4;
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + x4.item.GetHashCode(comp));
            case 5:
              var x5 = (Stmt<t,e>.DropObjectStmt)this;
              hashValue = 5;
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + x5.item.GetHashCode(comp));
            case 6:
              var x6 = (Stmt<t,e>.InsertStmt)this;
              hashValue = 6;
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + x6.item.GetHashCode(comp));
            case 7:
              var x7 = (Stmt<t,e>.SelectStmt)this;
              hashValue = 7;
              // The select payload is hashed through FSharp.Core's generic hash with the comparer,
              // rather than by calling GetHashCode(comp) on the item.
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<WithSource<SelectStmtCore<t,e>>>(comp, x7.item));
            // Tag 8, the last case, falls to default. The cast to UpdateStmt relies on only the
            // update class carrying that tag. Worked mix: (8 << 6) + (8 >> 2) = 512 + 2 = 514.
            default:
              var x8 = (Stmt<t,e>.UpdateStmt)this;
              hashValue = 8;
              return -1640531527 + ((hashValue << 6) + (hashValue >> 2) + x8.item.GetHashCode(comp));
          }
        }
      }
      /// <summary>
      /// Routes through the comparer overload with FSharp.Core's GenericEqualityComparer, so
      /// ordinary .NET dictionaries and hash sets get the structural, payload-based hash.
      /// </summary>
      public sealed override int GetHashCode() {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// Structural equality under a given comparer, reached through IStructuralEquatable. If obj
      /// is not a Stmt with the same t and e, the as cast yields null and the result is false.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        if (this == null){ return (obj == null); }
        else {
          var other = obj as Stmt<t,e>;
          if (other == null){ return false; }
          else {
            var thisTag = this._tag;
            // Comparing tags first rejects different cases at once. It also makes the paired casts
            // below valid, since other is then the same nested class as this.
            if (thisTag != other._tag){ return false; }
            switch(this.Tag) {
              case 0:
                var x0 = (Stmt<t,e>.AlterTableStmt)this;
                var y0 = (Stmt<t,e>.AlterTableStmt)other;
                return x0.item.Equals(y0.item, comp);
              case 1:
                var x1 = (Stmt<t,e>.CreateIndexStmt)this;
                var y1 = (Stmt<t,e>.CreateIndexStmt)other;
                return x1.item.Equals(y1.item, comp);
              case 2:
                var x2 = (Stmt<t,e>.CreateTableStmt)this;
                var y2 = (Stmt<t,e>.CreateTableStmt)other;
                return x2.item.Equals(y2.item, comp);
              case 3:
                var x3 = (Stmt<t,e>.CreateViewStmt)this;
                var y3 = (Stmt<t,e>.CreateViewStmt)other;
                return x3.item.Equals(y3.item, comp);
              case 4:
                var x4 = (Stmt<t,e>.DeleteStmt)this;
                var y4 = (Stmt<t,e>.DeleteStmt)other;
                return x4.item.Equals(y4.item, comp);
              case 5:
                var x5 = (Stmt<t,e>.DropObjectStmt)this;
                var y5 = (Stmt<t,e>.DropObjectStmt)other;
                return x5.item.Equals(y5.item, comp);
              case 6:
                var x6 = (Stmt<t,e>.InsertStmt)this;
                var y6 = (Stmt<t,e>.InsertStmt)other;
                return x6.item.Equals(y6.item, comp);
              case 7:
                var x7 = (Stmt<t,e>.SelectStmt)this;
                var y7 = (Stmt<t,e>.SelectStmt)other;
                // Select payloads are compared with FSharp.Core's generic equality under comp,
                // matching how they are hashed in GetHashCode(comp).
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<WithSource<SelectStmtCore<t,e>>>(comp, x7.item, y7.item);
              default:
                var x8 = (Stmt<t,e>.UpdateStmt)this;
                var y8 = (Stmt<t,e>.UpdateStmt)other;
                return x8.item.Equals(y8.item, comp);
            }
          }
        }
      }
      /// <summary>
      /// Typed equality for IEquatable. It has the same shape as the comparer overload, but each
      /// payload uses its own Equals without a comparer. A null argument gives false.
      /// </summary>
      public bool Equals(Stmt<t,e> obj) {
        if (this == null){ return (obj == null); }
        else {
          if (obj == null){ return false; }
          else {
            var thisTag = this._tag;
            // The same tag guard as in the comparer overload, which makes the paired casts below
            // valid.
            if (thisTag != obj._tag){ return false; }
            switch(this.Tag) {
              case 0:
                var x0 = (Stmt<t,e>.AlterTableStmt)this;
                var y0 = (Stmt<t,e>.AlterTableStmt)obj;
                return x0.item.Equals(y0.item);
              case 1:
                var x1 = (Stmt<t,e>.CreateIndexStmt)this;
                var y1 = (Stmt<t,e>.CreateIndexStmt)obj;
                return x1.item.Equals(y1.item);
              case 2:
                var x2 = (Stmt<t,e>.CreateTableStmt)this;
                var y2 = (Stmt<t,e>.CreateTableStmt)obj;
                return x2.item.Equals(y2.item);
              case 3:
                var x3 = (Stmt<t,e>.CreateViewStmt)this;
                var y3 = (Stmt<t,e>.CreateViewStmt)obj;
                return x3.item.Equals(y3.item);
              case 4:
                var x4 = (Stmt<t,e>.DeleteStmt)this;
                var y4 = (Stmt<t,e>.DeleteStmt)obj;
                return x4.item.Equals(y4.item);
              case 5:
                var x5 = (Stmt<t,e>.DropObjectStmt)this;
                var y5 = (Stmt<t,e>.DropObjectStmt)obj;
                return x5.item.Equals(y5.item);
              case 6:
                var x6 = (Stmt<t,e>.InsertStmt)this;
                var y6 = (Stmt<t,e>.InsertStmt)obj;
                return x6.item.Equals(y6.item);
              case 7:
                var x7 = (Stmt<t,e>.SelectStmt)this;
                var y7 = (Stmt<t,e>.SelectStmt)obj;
                // Select payloads use FSharp.Core's generic equality helper, here in its variant
                // without an explicit comparer.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<WithSource<SelectStmtCore<t,e>>>(x7.item, y7.item);
              default:
                var x8 = (Stmt<t,e>.UpdateStmt)this;
                var y8 = (Stmt<t,e>.UpdateStmt)obj;
                return x8.item.Equals(y8.item);
            }
          }
        }
      }
      /// <summary>
      /// Overrides Object.Equals. A non-Stmt argument becomes null through as and so yields false.
      /// This method and GetHashCode are both sealed, so no case class can change equality or
      /// hashing.
      /// </summary>
      public sealed override bool Equals(object obj) {
        return this.Equals(obj as Stmt<t,e>);
      }

      /// <summary>
      /// Case class for tag 0. Inside Stmt, this nested name hides the namespace-level generic type
      /// with the same name, which is why payload types are written fully qualified.
      /// </summary>
      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class AlterTableStmt : Stmt<t, e>
      {
        /// <summary>
        /// Payload field. It is readonly, so it never changes after construction. Equality and
        /// hashing read it directly, and Item exposes it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Taltevan.SQL.Compiler.AlterTableStmt<t,e> item;
        /// <summary>
        /// Passes tag 0 to the base. This number must agree with IsAlterTableStmt and with case 0
        /// in the hash and equality switches.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal AlterTableStmt(Taltevan.SQL.Compiler.AlterTableStmt<t,e> item) : base(0) {
          this.item = item;
        }
        /// <summary>
        /// CompilationMapping marks this property as field 0 of case 0, so F# reflection and %A
        /// printing can locate the payload.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)][System.Diagnostics.DebuggerNonUserCode]
        public Taltevan.SQL.Compiler.AlterTableStmt<t,e> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }

      /// <summary>
      /// Case class for tag 1, with the same layout as every other case: one readonly payload, a
      /// constructor fixing the tag, and an Item getter.
      /// </summary>
      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class CreateIndexStmt : Stmt<t, e>
      {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Taltevan.SQL.Compiler.CreateIndexStmt<t,e> item;
        /// <summary>
        /// Tag 1 pairs with NewCreateIndexStmt, IsCreateIndexStmt and case 1 of each switch.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal CreateIndexStmt(Taltevan.SQL.Compiler.CreateIndexStmt<t,e> item) : base(1) {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)][System.Diagnostics.DebuggerNonUserCode]
        public Taltevan.SQL.Compiler.CreateIndexStmt<t,e> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }

      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class CreateTableStmt : Stmt<t, e>
      {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Taltevan.SQL.Compiler.CreateTableStmt<t,e> item;
        /// <summary>
        /// Tag 2 pairs with NewCreateTableStmt, IsCreateTableStmt and case 2 of each switch.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal CreateTableStmt(Taltevan.SQL.Compiler.CreateTableStmt<t,e> item) : base(2) {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)][System.Diagnostics.DebuggerNonUserCode]
        public Taltevan.SQL.Compiler.CreateTableStmt<t,e> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }

      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class CreateViewStmt : Stmt<t, e>
      {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Taltevan.SQL.Compiler.CreateViewStmt<t,e> item;
        /// <summary>
        /// Tag 3 pairs with NewCreateViewStmt, IsCreateViewStmt and case 3 of each switch.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal CreateViewStmt(Taltevan.SQL.Compiler.CreateViewStmt<t,e> item) : base(3) {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)][System.Diagnostics.DebuggerNonUserCode]
        public Taltevan.SQL.Compiler.CreateViewStmt<t,e> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }

      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DeleteStmt : Stmt<t, e>
      {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Taltevan.SQL.Compiler.DeleteStmt<t,e> item;
        /// <summary>
        /// Tag 4 pairs with NewDeleteStmt, IsDeleteStmt and case 4 of each switch.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal DeleteStmt(Taltevan.SQL.Compiler.DeleteStmt<t,e> item) : base(4) {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0)][System.Diagnostics.DebuggerNonUserCode]
        public Taltevan.SQL.Compiler.DeleteStmt<t,e> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }

      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DropObjectStmt : Stmt<t, e>
      {
        /// <summary>
        /// The payload takes only t, matching the parameter of NewDropObjectStmt.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Taltevan.SQL.Compiler.DropObjectStmt<t> item;
        /// <summary>
        /// Tag 5 pairs with IsDropObjectStmt and case 5 of each switch.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal DropObjectStmt(Taltevan.SQL.Compiler.DropObjectStmt<t> item) : base(5) {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)][System.Diagnostics.DebuggerNonUserCode]
        public Taltevan.SQL.Compiler.DropObjectStmt<t> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }

      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class InsertStmt : Stmt<t, e>
      {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Taltevan.SQL.Compiler.InsertStmt<t,e> item;
        /// <summary>
        /// Tag 6 pairs with NewInsertStmt, IsInsertStmt and case 6 of each switch.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal InsertStmt(Taltevan.SQL.Compiler.InsertStmt<t,e> item) : base(6) {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0)][System.Diagnostics.DebuggerNonUserCode]
        public Taltevan.SQL.Compiler.InsertStmt<t,e> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }

      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class SelectStmt : Stmt<t, e>
      {
        /// <summary>
        /// Holds the WithSource wrapper itself rather than a bare SelectStmtCore, so Item returns
        /// the wrapper and callers must unwrap it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly WithSource<SelectStmtCore<t,e>> item;
        /// <summary>
        /// Tag 7 pairs with IsSelectStmt and the case 7 paths that use FSharp.Core's generic
        /// helpers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal SelectStmt(WithSource<SelectStmtCore<t,e>> item) : base(7) {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0)][System.Diagnostics.DebuggerNonUserCode]
        public WithSource<SelectStmtCore<t,e>> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }

      [System.Serializable][System.Runtime.CompilerServices.SpecialName][System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class UpdateStmt : Stmt<t, e>
      {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Taltevan.SQL.Compiler.UpdateStmt<t,e> item;
        /// <summary>
        /// Tag 8 is the highest. The hash and equality switches reach this case through default
        /// rather than an explicit label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal UpdateStmt(Taltevan.SQL.Compiler.UpdateStmt<t,e> item) : base(8) {
          this.item = item;
        }
        /// <summary>
        /// Marks field 0 of case 8 for F# reflection. The getter returns the stored payload
        /// unchanged.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 8, 0)][System.Diagnostics.DebuggerNonUserCode]
        public Taltevan.SQL.Compiler.UpdateStmt<t,e> Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get { return this.item; }
        }
      }
    }
}
