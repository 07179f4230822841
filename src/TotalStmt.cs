/*
 * Represents a statement as one of two cases, a core Stmt or a VendorStmt, each wrapping one item.
 * Callers build values with NewCoreStmt or NewVendorStmt, test the case with IsCoreStmt,
 * IsVendorStmt or Tag, and read the wrapped value through the nested case's Item. Equality and
 * hashing compare the Tag first and then delegate to the wrapped item, so the same item in
 * different cases never compares equal. CoreStmts flattens either case into a sequence of core
 * statements, and SelectStmts narrows that sequence to selects.
 */
using System;
using System.Collections.Generic;

namespace Taltevan.SQL.Compiler
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract class TotalStmt<t, e> : IEquatable<TotalStmt<t, e>>, System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// The internal constructor keeps types outside this assembly from deriving, so the two
        /// nested cases are the subclasses that Tag and the casts below expect.
        /// </summary>
        internal TotalStmt() { }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        public static TotalStmt<t, e> NewCoreStmt(Stmt<t, e> item) => new CoreStmt(item);
        
        public bool IsCoreStmt => this is CoreStmt;
        
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        public static TotalStmt<t, e> NewVendorStmt(VendorStmt<t, e> item) => new VendorStmt(item);
        
        public bool IsVendorStmt => this is VendorStmt;
        
        /// <summary>
        /// VendorStmt gives 1 and anything else 0, matching the UnionCase indices on the factory
        /// methods; equality and hashing both rely on this number.
        /// </summary>
        public int Tag => (this is VendorStmt) ? 1 : 0;

        /// <summary>
        /// The DebuggerDisplay attribute calls this to render the value with F# structured %A
        /// formatting, the same formatter ToString uses.
        /// </summary>
        internal object __DebugDisplay() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<TotalStmt<t, e>, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);

        public override string ToString() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<TotalStmt<t, e>, string>, Microsoft.FSharp.Core.Unit, string, string, TotalStmt<t, e>>("%+A")).Invoke(this);

        /// <summary>
        /// The hash adds the item's hash, taken with the given comparer, plus a tag term
        /// (tag&lt;&lt;6)+(tag&gt;&gt;2) to a fixed constant, so core adds 0 and vendor adds 64.
        /// For an item hashing to 10, a core statement gives -1640531517 and a vendor statement
        /// gives -1640531453.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) => this == null ? 0 :
                                                                             this is CoreStmt core ? 
                                                                             -1640531527 + (core.item.GetHashCode(comp) + ((0 << 6) + (0 >> 2)))  :
                                                                             -1640531527 + (((VendorStmt)this).item.GetHashCode(comp) + ((1 << 6) + (1 >> 2)));

        /// <summary>
        /// Routes through the comparer overload with F# generic equality, so plain hashing uses the
        /// same path as structural hashing.
        /// </summary>
        public sealed override int GetHashCode() => GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);


        /// <summary>
        /// The cast of other to this value's case is reached only after the Tag check passes, so it
        /// matches; an obj that is not a TotalStmt yields false.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) => this == null ?
                                                                                     obj == null :
                                                                                     obj is TotalStmt<t, e> other ?
                                                                                     (this.Tag == other.Tag) && (this is CoreStmt core ?
                                                                                     core.item.Equals(((CoreStmt)other).item, comp)  :
                                                                                     ((VendorStmt)this).item.Equals(((VendorStmt)other).item, comp))  :
                                                                                     false;

        /// <summary>
        /// A CoreStmt becomes a one-element sequence of its item, while a VendorStmt contributes
        /// the statements in its optional imaginaryStmts.
        /// </summary>
        public IEnumerable<Stmt<t, e>> CoreStmts()
        {
            switch (this)
            {
                // In a C# switch the default branch is only taken when no case matches, so
                // CoreStmt is still matched even though its case comes after default. A vendor
                // statement whose ImaginaryStmts is None yields an empty sequence.
                case VendorStmt v when v.item.imaginaryStmts != null: return v.item.imaginaryStmts.Value;
                default: return Microsoft.FSharp.Collections.SeqModule.Empty<Stmt<t, e>>();
                case CoreStmt c: return Microsoft.FSharp.Collections.SeqModule.Singleton<Stmt<t, e>>(c.item);
            }
        }

        /// <summary>
        /// Keeps only the select statements among CoreStmts(). A vendor statement with no
        /// ImaginaryStmts therefore yields none. The sequence is built lazily by Seq.choose.
        /// </summary>
        public IEnumerable<WithSource<SelectStmtCore<t, e>>> SelectStmts()
        {
            // Each statement maps to Some of its WithSource payload when it is a Stmt.SelectStmt
            // and to None otherwise, and Choose drops the Nones.
            return Microsoft.FSharp.Collections.SeqModule.Choose(Microsoft.FSharp.Core.FSharpFunc<Stmt<t, e>, Microsoft.FSharp.Core.FSharpOption<WithSource<SelectStmtCore<t, e>>>>.FromConverter(stmt => (stmt is Stmt<t, e>.SelectStmt select) ?
                                        Microsoft.FSharp.Core.FSharpOption<WithSource<SelectStmtCore<t, e>>>.Some(select.Item)  :
                                        Microsoft.FSharp.Core.FSharpOption<WithSource<SelectStmtCore<t, e>>>.None), CoreStmts());
        }


        /// <summary>
        /// Uses the item's own Equals rather than a comparer; a null argument returns false, and
        /// the tags must match before casting both sides to the same case.
        /// </summary>
        public bool Equals(TotalStmt<t, e> obj) => this == null ?
                                                   obj == null :
                                                   (obj == null ?
                                                   false :
                                                   (this.Tag == obj.Tag) && (this is CoreStmt ?
                                                   ((CoreStmt)this).item.Equals(((CoreStmt)obj).item)  :
                                                   ((VendorStmt)this).item.Equals(((VendorStmt)obj).item)));


        /// <summary>
        /// An object that is not a TotalStmt becomes null through as, and the typed overload then
        /// returns false.
        /// </summary>
        public sealed override bool Equals(object obj) => Equals(obj as TotalStmt<t, e>);

        [Serializable]
        [System.Diagnostics.DebuggerTypeProxy(typeof(TotalStmt<,>.CoreStmtDebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class CoreStmt : TotalStmt<t, e>
        {
            internal CoreStmt(Stmt<t, e> item)
            {
                this.item = item;
            }

            /// <summary>
            /// Hidden from the debugger so the proxy's Item is shown instead of the raw field.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly Stmt<t, e> item;
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            public Stmt<t, e> Item => item;
        }

        [Serializable]
        [System.Diagnostics.DebuggerTypeProxy(typeof(TotalStmt<,>.VendorStmtDebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class VendorStmt : TotalStmt<t, e>
        {
            internal VendorStmt(VendorStmt<t, e> item)
            {
                this.item = item;
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly VendorStmt<t, e> item;
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            public VendorStmt<t, e> Item => item;
        }

        /// <summary>
        /// The debugger shows a CoreStmt through this view, with only its wrapped Item.
        /// </summary>
        internal class CoreStmtDebugView // used for DebuggerTypeProxy
        {
            public CoreStmtDebugView(TotalStmt<t, e>.CoreStmt obj)
            {
                _obj = obj;
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal TotalStmt<t, e>.CoreStmt _obj;
            public Stmt<t, e> Item => _obj.item;
        }

        /// <summary>
        /// The debugger shows a VendorStmt through this view, with only its wrapped Item.
        /// </summary>
        internal class VendorStmtDebugView // used for DebuggerTypeProxy
        {
            public VendorStmtDebugView(TotalStmt<t, e>.VendorStmt obj)
            {
                _obj = obj;
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal TotalStmt<t, e>.VendorStmt _obj;
            public VendorStmt<t, e> Item => _obj.item;
        }
    }
}
