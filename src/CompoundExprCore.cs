/*
 * Represents the left-nested chain of set operators in a compound SQL expression as a five-case
 * sum type. Each nested subclass holds one case and passes a fixed tag (0 to 4) to the base
 * constructor, and every switch in the class dispatches on that tag. A chain is built through the
 * static New* factories: a single term is the CompoundTerm case, and each operator case wraps the
 * expression built so far in item1 and adds one right-hand term in item2. MergeInfo walks that
 * chain back down item1 to fold each term's info. The remaining members supply structural hashing,
 * equality, formatting and debugger views for all five cases.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// The NoComparison attribute from FSharp.Core gives the type no ordering, so only the equality
    /// and hashing members below apply. The abstract base with an internal constructor limits the
    /// cases to the five nested subclasses declared here.
    /// </summary>
    [Serializable]
    [NoComparison]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class CompoundExprCore<t, e> : IEquatable<CompoundExprCore<t, e>>, System.Collections.IStructuralEquatable {
        /// <summary>
        /// This holds the case tag (0 CompoundTerm, 1 Union, 2 UnionAll, 3 Intersect, 4 Except).
        /// Every cast inside the switches below assumes the tag matches the runtime subclass, and
        /// each subclass constructor guarantees this by passing its own constant.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        [DebuggerNonUserCode]
        internal CompoundExprCore(int _tag) {
            this._tag = _tag;
        }
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static CompoundExprCore<t, e> NewCompoundTerm(CompoundTerm<t, e> item) {
            return new CompoundExprCore<t, e>.CompoundTerm(item);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsCompoundTerm {
            [DebuggerNonUserCode]
            get { return Tag == 0; }
        }
        
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static CompoundExprCore<t, e> NewUnion(WithSource<CompoundExprCore<t, e>> item1, CompoundTerm<t, e> item2) {
            return new CompoundExprCore<t, e>.Union(item1, item2);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsUnion {
            [DebuggerNonUserCode]
            get { return Tag == 1; }
        }
        
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static CompoundExprCore<t, e> NewUnionAll(WithSource<CompoundExprCore<t, e>> item1, CompoundTerm<t, e> item2) {
            return new CompoundExprCore<t, e>.UnionAll(item1, item2);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsUnionAll {
            [DebuggerNonUserCode]
            get { return Tag == 2; }
        }
        
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static CompoundExprCore<t, e> NewIntersect(WithSource<CompoundExprCore<t, e>> item1, CompoundTerm<t, e> item2) {
            return new CompoundExprCore<t, e>.Intersect(item1, item2);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsIntersect {
            [DebuggerNonUserCode]
            get { return Tag == 3; }
        }
        
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static CompoundExprCore<t, e> NewExcept(WithSource<CompoundExprCore<t, e>> item1, CompoundTerm<t, e> item2) {
            return new CompoundExprCore<t, e>.Except(item1, item2);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsExcept {
            [DebuggerNonUserCode]
            get { return Tag == 4; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag {
            [DebuggerNonUserCode]
            get { return _tag; }
        }
        [System.Runtime.CompilerServices.SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CompoundExprCore<t,e>,string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CompoundExprCore<t,e>,string>,Microsoft.FSharp.Core.Unit,string,string,string>("%+0.8A")).Invoke(this); }
        /// <summary>
        /// This uses the same FSharp.Core %A structural formatting as the debugger display, without
        /// the precision flags. The text therefore shows the case name and its nested operands.
        /// </summary>
        public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CompoundExprCore<t,e>,string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CompoundExprCore<t,e>,string>,Microsoft.FSharp.Core.Unit,string,string,CompoundExprCore<t,e>>("%+A")).Invoke(this); }
        /// <summary>
        /// The hash mixes the case tag and then each field in turn into a running value: hash = C +
        /// ((h &lt;&lt; 6) + (h &gt;&gt; 2) + fieldHash), where C is the constant shown. The first
        /// step seeds h with the tag, so equal fields under different operators start from
        /// different values. Fields are hashed through comp, so nested expressions and terms hash
        /// recursively with the same comparer.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            if (this != null) {
            var _tag = this._tag;
            var hash = 0;
            switch (_tag) {
                case 0 : { 
                    var self = (CompoundExprCore<t,e>.CompoundTerm)this; 
                    // With tag 0 the seed term is (0 << 6) + (0 >> 2) = 0, so the result is just
                    // the constant plus the hash of the single term.
                    hash = -1640531527 + ((((0 << 6) + (0 >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item)));
                    return hash; }
                case 1 : { 
                    var self = (Union)this; 
                    // For tag 1 the seed is (1 << 6) + (1 >> 2) = 64 + 0 = 64. The right-hand term
                    // item2 is mixed in first.
                    hash = -1640531527 + ((((1 << 6) + (1 >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item2)));
                    // The left operand item1 is folded in second, over the hash from the previous
                    // line. This recurses through the whole left-nested chain, so the cost grows
                    // with chain length.
                    hash = -1640531527 + ((((hash << 6) + (hash >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<WithSource<CompoundExprCore<t,e>>>(comp, self.item1)));
                    return hash; }
                case 2 : { 
                    var self = (UnionAll)this; 
                    // For tag 2 the seed is 128 + 0 = 128. The order is again item2 first and
                    // item1 second.
                    hash = -1640531527 + ((((2 << 6) + (2 >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item2)));
                    hash = -1640531527 + ((((hash << 6) + (hash >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<WithSource<CompoundExprCore<t,e>>>(comp, self.item1)));
                    return hash; }
                case 3 : { 
                    var self = (Intersect)this; 
                    // For tag 3 the seed is 192 + 0 = 192.
                    hash = -1640531527 + ((((3 << 6) + (3 >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item2)));
                    hash = -1640531527 + ((((hash << 6) + (hash >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<WithSource<CompoundExprCore<t,e>>>(comp, self.item1)));
                    return hash; }
                case 4 : { 
                    var self = (Except)this; 
                    // For tag 4 the seed is 256 + (4 >> 2) = 257. This is the only case where the
                    // right-shift part adds a nonzero amount.
                    hash = -1640531527 + ((((4 << 6) + (4 >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item2)));
                    hash = -1640531527 + ((((hash << 6) + (hash >> 2)) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<WithSource<CompoundExprCore<t,e>>>(comp, self.item1)));
                    return hash; }
                default: { 
                    // No tag outside 0 to 4 is ever set, so this branch is not reached by values
                    // built through the factories.
                    return 0;}
                }}  else { 
                return 0;} }
        /// <summary>
        /// Sealed so no case class can override it. Every case hashes through the comparer overload
        /// above with FSharp.Core's GenericEqualityComparer.
        /// </summary>
        public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
        /// <summary>
        /// Structural equality with a supplied comparer. The result is false when obj is not this
        /// type or has a different tag, and otherwise the fields are compared through comp.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            if (this != null) {
                var _tag = this._tag;
                var target = obj as CompoundExprCore<t,e>;
                if (target != null) {
                    var otherTag = target._tag;
                    // Comparing tags first makes the paired casts below safe: both objects are
                    // then the same subclass.
                    if (_tag == otherTag) { 
                        switch (_tag) {
                            case 0 :
                            // Tag 0 shares its branch with default, so the single-term comparison
                            // also handles any tag not matched below.
                            default : { 
                                var self = (CompoundExprCore<t,e>.CompoundTerm)this; 
                                var other = (CompoundExprCore<t,e>.CompoundTerm)target; 
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item, other.item);}
                            case 1 : { 
                                var self = (Union)this; 
                                var other = (Union)target; 
                                // The left operand is compared first, and the right term only if
                                // it matches, so a mismatch in item1 returns false without looking
                                // at item2. Comparing item1 recurses down the left chain.
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<WithSource<CompoundExprCore<t,e>>>(comp, self.item1, other.item1)) { 
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item2, other.item2);}  else { 
                                return false;} }
                            case 2 : { 
                                var self = (UnionAll)this; 
                                var other = (UnionAll)target; 
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<WithSource<CompoundExprCore<t,e>>>(comp, self.item1, other.item1)) { 
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item2, other.item2);}  else { 
                                return false;} }
                            case 3 : { 
                                var self = (Intersect)this; 
                                var other = (Intersect)target; 
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<WithSource<CompoundExprCore<t,e>>>(comp, self.item1, other.item1)) { 
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item2, other.item2);}  else { 
                                return false;} }
                            case 4 : { 
                                var self = (Except)this; 
                                var other = (Except)target; 
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<WithSource<CompoundExprCore<t,e>>>(comp, self.item1, other.item1)) { 
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<CompoundTerm<t,e>>(comp, self.item2, other.item2);}  else { 
                                return false;} }
                        }} else { 
                    return false;}
                }  else { 
                    return false;} }  else { 
                return (obj == null);} }
        /// <summary>
        /// Folds the info of every term in the chain, starting from the innermost left term. Only
        /// UnionAll combines with add, while Union, Intersect and Except all go through unknown.
        /// Both functions are curried and receive the accumulated left result first, then the right
        /// term's info. For example, (A UNION ALL B) EXCEPT C gives unknown(add(A.Info, B.Info),
        /// C.Info). Recursion descends one level per operator along item1, so stack depth grows with
        /// the chain length.
        /// </summary>
        public t MergeInfo(FSharpFunc<t,FSharpFunc<t,t>> add, FSharpFunc<t,FSharpFunc<t,t>> unknown) {
            // The cases are listed out of tag order (0, 2, 1, 3, then default). Only the order of
            // results matters, and the default branch serves tag 4 through the Except cast.
            switch (Tag) {
                case 0 : {
                        var term = (CompoundExprCore<t,e>.CompoundTerm)this;
                        // A single term ends the recursion with its own Info, untouched by add or
                        // unknown.
                        return term.item.info;
                    }
                case 2 : {
                        var unionAll = (UnionAll)this;
                        // The left operand's merged info is passed to add first and the right
                        // term's info second. For example, A UNION ALL B UNION ALL C gives
                        // add(add(A.info, B.info), C.info).
                        return add.Invoke(unionAll.item1.value.MergeInfo(add, unknown)).Invoke(unionAll.item2.info);
                    }
                case 1 : {
                        var union = (Union)this;
                        // Union does not use add even though the data shape matches UnionAll. The
                        // fold goes through unknown, so the caller's unknown function decides how
                        // the left result and the right term combine.
                        return unknown.Invoke(union.item1.value.MergeInfo(add, unknown)).Invoke(union.item2.info);
                    }
                case 3 : {
                        var intersect = (Intersect)this;
                        return unknown.Invoke(intersect.item1.value.MergeInfo(add, unknown)).Invoke(intersect.item2.info);
                    }
                default : {
                        var except = (Except)this;
                        // This reaches Except by default. A value with any other unmatched tag
                        // would fail the cast here.
                        return unknown.Invoke(except.item1.value.MergeInfo(add, unknown)).Invoke(except.item2.info);
                    }}
        }
        /// <summary>
        /// Typed equality used by IEquatable and by the object override below. It follows the same
        /// tag-then-fields order as the comparer overload, but uses FSharp.Core's ER equality
        /// without a comparer argument.
        /// </summary>
        public bool Equals(CompoundExprCore<t, e> obj) {
            if (this != null) {
                if (obj != null) {
                    var _tag = this._tag;
                    var otherTag = obj._tag;
                    if (_tag == otherTag) { 
                        switch (_tag) {
                            case 0 :
                            default : { 
                                var self = (CompoundExprCore<t,e>.CompoundTerm)this; 
                                var other = (CompoundExprCore<t,e>.CompoundTerm)obj; 
                                // As in the comparer overload, tag 0 and default share the
                                // single-term comparison.
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<CompoundTerm<t,e>>(self.item, other.item);}
                            case 1 : { 
                                var self = (Union)this; 
                                var other = (Union)obj; 
                                // The left operand is checked before the right term, and the first
                                // mismatch returns false.
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<WithSource<CompoundExprCore<t,e>>>(self.item1, other.item1)) { 
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<CompoundTerm<t,e>>(self.item2, other.item2);}  else { 
                                return false;} }
                            case 2 : { 
                                var self = (UnionAll)this; 
                                var other = (UnionAll)obj; 
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<WithSource<CompoundExprCore<t,e>>>(self.item1, other.item1)) { 
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<CompoundTerm<t,e>>(self.item2, other.item2);}  else { 
                                return false;} }
                            case 3 : { 
                                var self = (Intersect)this; 
                                var other = (Intersect)obj; 
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<WithSource<CompoundExprCore<t,e>>>(self.item1, other.item1)) { 
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<CompoundTerm<t,e>>(self.item2, other.item2);}  else { 
                                return false;} }
                            case 4 : { 
                                var self = (Except)this; 
                                var other = (Except)obj; 
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<WithSource<CompoundExprCore<t,e>>>(self.item1, other.item1)) { 
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<CompoundTerm<t,e>>(self.item2, other.item2);}  else { 
                                return false;} }
                        }} else { 
                    return false;}
                }  else { 
                    return false;} }  else { 
                return (obj == null);} }
        /// <summary>
        /// Sealed, and delegates to the typed Equals. Null or an object of any other type gives
        /// false, which matches GetHashCode above treating equal values alike.
        /// </summary>
        public sealed override bool Equals(object obj) {
            var other = obj as CompoundExprCore<t,e>;
            if (other != null) {
                return this.Equals(other);}  else { 
                return false;} }
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CompoundExprCore<,>.CompoundTermProxy))]
        public class CompoundTerm : CompoundExprCore<t,e> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly CompoundTerm<t,e> item;
            [DebuggerNonUserCode]
            internal CompoundTerm(CompoundTerm<t,e> item) : base(0) { this.item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item { [DebuggerNonUserCode] get { return this.item; } }}
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CompoundExprCore<,>.UnionProxy))]
        public class Union : CompoundExprCore<t,e> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly WithSource<CompoundExprCore<t,e>> item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly CompoundTerm<t,e> item2;
            [DebuggerNonUserCode]
            internal Union(WithSource<CompoundExprCore<t, e>> item1, CompoundTerm<t,e> item2) : base(1) { this.item1 = item1; this.item2 = item2; }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public WithSource<CompoundExprCore<t, e>> Item1 { [DebuggerNonUserCode] get { return this.item1; } }
            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item2 { [DebuggerNonUserCode] get { return this.item2; } }}
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CompoundExprCore<,>.UnionAllProxy))]
        public class UnionAll : CompoundExprCore<t,e> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly WithSource<CompoundExprCore<t,e>> item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly CompoundTerm<t,e> item2;
            [DebuggerNonUserCode]
            internal UnionAll(WithSource<CompoundExprCore<t, e>> item1, CompoundTerm<t,e> item2) : base(2) { this.item1 = item1; this.item2 = item2; }
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public WithSource<CompoundExprCore<t, e>> Item1 { [DebuggerNonUserCode] get { return this.item1; } }
            [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item2 { [DebuggerNonUserCode] get { return this.item2; } }}
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CompoundExprCore<,>.IntersectProxy))]
        public class Intersect : CompoundExprCore<t,e> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly WithSource<CompoundExprCore<t,e>> item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly CompoundTerm<t,e> item2;
            [DebuggerNonUserCode]
            internal Intersect(WithSource<CompoundExprCore<t, e>> item1, CompoundTerm<t,e> item2) : base(3) { this.item1 = item1; this.item2 = item2; }
            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public WithSource<CompoundExprCore<t, e>> Item1 { [DebuggerNonUserCode] get { return this.item1; } }
            [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item2 { [DebuggerNonUserCode] get { return this.item2; } }}
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CompoundExprCore<,>.ExceptProxy))]
        public class Except : CompoundExprCore<t,e> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly WithSource<CompoundExprCore<t,e>> item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly CompoundTerm<t,e> item2;
            [DebuggerNonUserCode]
            internal Except(WithSource<CompoundExprCore<t, e>> item1, CompoundTerm<t,e> item2) : base(4) { this.item1 = item1; this.item2 = item2; }
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public WithSource<CompoundExprCore<t, e>> Item1 { [DebuggerNonUserCode] get { return this.item1; } }
            [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item2 { [DebuggerNonUserCode] get { return this.item2; } }}
        [System.Runtime.CompilerServices.SpecialName]
        internal class CompoundTermProxy {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CompoundExprCore<t,e>.CompoundTerm _obj;
            [DebuggerNonUserCode]
            public CompoundTermProxy(CompoundExprCore<t,e>.CompoundTerm obj) { _obj = obj; }
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item { [DebuggerNonUserCode] get { return this._obj.item; } }}
        [System.Runtime.CompilerServices.SpecialName]
        internal class UnionProxy {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CompoundExprCore<t,e>.Union _obj;
            [DebuggerNonUserCode]
            public UnionProxy(CompoundExprCore<t,e>.Union obj) { _obj = obj; }
            [DebuggerNonUserCode]
            public WithSource<CompoundExprCore<t,e>> Item1 { [DebuggerNonUserCode] get { return this._obj.item1; } }
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item2 { [DebuggerNonUserCode] get { return this._obj.item2; } }}
        [System.Runtime.CompilerServices.SpecialName]
        internal class UnionAllProxy {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CompoundExprCore<t,e>.UnionAll _obj;
            [DebuggerNonUserCode]
            public UnionAllProxy(CompoundExprCore<t,e>.UnionAll obj) { _obj = obj; }
            [DebuggerNonUserCode]
            public WithSource<CompoundExprCore<t,e>> Item1 { [DebuggerNonUserCode] get { return this._obj.item1; } }
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item2 { [DebuggerNonUserCode] get { return this._obj.item2; } }}
        [System.Runtime.CompilerServices.SpecialName]
        internal class IntersectProxy {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CompoundExprCore<t,e>.Intersect _obj;
            [DebuggerNonUserCode]
            public IntersectProxy(CompoundExprCore<t,e>.Intersect obj) { _obj = obj; }
            [DebuggerNonUserCode]
            public WithSource<CompoundExprCore<t,e>> Item1 { [DebuggerNonUserCode] get { return this._obj.item1; } }
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item2 { [DebuggerNonUserCode] get { return this._obj.item2; } }}
        [System.Runtime.CompilerServices.SpecialName]
        internal class ExceptProxy {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CompoundExprCore<t,e>.Except _obj;
            [DebuggerNonUserCode]
            public ExceptProxy(CompoundExprCore<t,e>.Except obj) { _obj = obj; }
            [DebuggerNonUserCode]
            public WithSource<CompoundExprCore<t,e>> Item1 { [DebuggerNonUserCode] get { return this._obj.item1; } }
            [DebuggerNonUserCode]
            public CompoundTerm<t,e> Item2 { [DebuggerNonUserCode] get { return this._obj.item2; } }}}
}
