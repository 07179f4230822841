/*
 * Represents an expression node as a closed set of three cases, each a nested subclass that stores
 * one item and passes a fixed tag to the base constructor. Every constructor is internal, so code
 * outside the assembly builds cases only through the static New methods. Hashing and both typed
 * and comparer Equals switch on the tag, cast this and the other value to the matching case, then
 * defer to the item's own hashing or equality. The overrides are sealed, so every case shares this
 * one definition.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// An expression: a literal, a bind parameter or a unary operation. Tags are 0 to 2 in that
    /// order; equality and hashing go by tag, then by the case's item.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class Expr<t, e> : IEquatable<Expr<t, e>>, IStructuralEquatable
    {
        /// <summary>
        /// Set once by the case constructor and never changed. Tag and the Is properties read it,
        /// and the equality methods compare it first.
        /// </summary>
        internal readonly int _tag;

        internal Expr(int tag)
        {
            _tag = tag;
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static Expr<t, e> NewLiteralExpr(Literal item) => new LiteralExpr(item);

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static Expr<t, e> NewBindParameterExpr(BindParameter item) => new BindParameterExpr(item);

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static Expr<t, e> NewUnaryExpr(global::Taltevan.SQL.Compiler.UnaryExpr<t, e> item) => new UnaryExpr(item);

        /// <summary>
        /// Each Is property is only a tag test, so it stays correct only while each case passes its
        /// own number to the base constructor.
        /// </summary>
        public bool IsLiteralExpr => Tag == 0;
        public bool IsBindParameterExpr => Tag == 1;
        public bool IsUnaryExpr => Tag == 2;

        public int Tag => _tag;

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<Expr<t, e>, string>, Unit, string, string, Expr<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The tag seeds the item hash: (tag << 6) + (tag >> 2) is 0, 64 and 128.
            switch (Tag)
            {
                case 1:
                    // Example: a bind parameter whose item hashes to 10 gives -1640531527 + (10 +
                    // 64) = -1640531453, while a literal with the same item hash lands 64 lower.
                    return -1640531527 + (((BindParameterExpr)this).item.GetHashCode(comp) + ((1 << 6) + (1 >> 2)));
                case 2:
                    return -1640531527 + (((UnaryExpr)this).item.GetHashCode(comp) + ((2 << 6) + (2 >> 2)));
                // Tag 0 reaches the default branch, so literals need no case label of their own.
                default:
                    return -1640531527 + (((LiteralExpr)this).item.GetHashCode(comp) + ((0 << 6) + (0 >> 2)));
            }
        }

        public sealed override int GetHashCode()
        {
            // Routes the plain override through the comparer overload with FSharp.Core's generic
            // comparer, so both hashes come from the one switch.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as Expr<t, e>;
            // Tags must match before the casts below, so each cast targets the case both share.
            if (other == null || _tag != other._tag) return false;
            switch (Tag)
            {
                case 1:
                    return ((BindParameterExpr)this).item.Equals(((BindParameterExpr)other).item, comp);
                case 2:
                    return ((UnaryExpr)this).item.Equals(((UnaryExpr)other).item, comp);
                default:
                    return ((LiteralExpr)this).item.Equals(((LiteralExpr)other).item, comp);
            }
        }

        /// <summary>
        /// Unlike the comparer overload, this calls each item's own Equals with no comparer, so the
        /// item type sets its own rules. A null argument or a different case is unequal.
        /// </summary>
        public bool Equals(Expr<t, e> obj)
        {
            if (obj == null || _tag != obj._tag) return false;
            switch (Tag)
            {
                case 1:
                    return ((BindParameterExpr)this).item.Equals(((BindParameterExpr)obj).item);
                case 2:
                    return ((UnaryExpr)this).item.Equals(((UnaryExpr)obj).item);
                default:
                    return ((LiteralExpr)this).item.Equals(((LiteralExpr)obj).item);
            }
        }

        public sealed override bool Equals(object obj)
        {
            // A non-Expr argument becomes null through the as cast and so compares unequal. The
            // comparer overload is not used on this path.
            return Equals(obj as Expr<t, e>);
        }

        [Serializable]
        public class LiteralExpr : Expr<t, e>
        {
            internal readonly Literal item;

            /// <summary>
            /// Passes tag 0, which the base switches rely on to cast back to this class.
            /// </summary>
            internal LiteralExpr(Literal item) : base(0)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public Literal Item => item;
        }

        [Serializable]
        public class BindParameterExpr : Expr<t, e>
        {
            internal readonly BindParameter item;

            /// <summary>
            /// Tag 1 sends the base switches to the bind-parameter cast.
            /// </summary>
            internal BindParameterExpr(BindParameter item) : base(1)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public BindParameter Item => item;
        }

        /// <summary>
        /// The case shares its name with the namespace-level record, so global:: reaches the
        /// record.
        /// </summary>
        [Serializable]
        public class UnaryExpr : Expr<t, e>
        {
            internal readonly global::Taltevan.SQL.Compiler.UnaryExpr<t, e> item;

            /// <summary>
            /// Tag 2 sends the base switches to this case's cast.
            /// </summary>
            internal UnaryExpr(global::Taltevan.SQL.Compiler.UnaryExpr<t, e> item) : base(2)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public global::Taltevan.SQL.Compiler.UnaryExpr<t, e> Item => item;
        }
    }
}
