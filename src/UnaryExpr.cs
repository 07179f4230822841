/*
 * Pairs a unary operator with the expression it applies to, and both are fixed once built. The
 * type is generic over the same t and e parameters as Expr. Two instances are equal when both
 * operator and operand are equal, and the hash mixes both parts, so the type can key hashed
 * collections. The overloads that take an IEqualityComparer pass that comparer down to the
 * operand, while the overloads without one fall back to the default generic comparer.
 */
namespace Taltevan.SQL.Compiler
{
        /// <summary>
        /// The NoComparison attribute leaves the type with no ordering, so it gets equality and
        /// hashing only.
        /// </summary>
        [Microsoft.FSharp.Core.NoComparisonAttribute]
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class UnaryExpr<t, e> : System.IEquatable<Taltevan.SQL.Compiler.UnaryExpr<t, e>>, System.Collections.IStructuralEquatable
        {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal Taltevan.SQL.Compiler.UnaryOperator _operator;

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal Taltevan.SQL.Compiler.Expr<t, e> _operand;

                        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public Taltevan.SQL.Compiler.UnaryOperator Operator
            {
                get
                {
                    return this._operator;
                }
            }

                        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public Taltevan.SQL.Compiler.Expr<t, e> Operand
            {
                get
                {
                    return this._operand;
                }
            }

        /// <summary>
        /// These are the only assignments to either field, and neither argument is checked for
        /// null.
        /// </summary>
        public UnaryExpr(Taltevan.SQL.Compiler.UnaryOperator @operator, Taltevan.SQL.Compiler.Expr<t, e> operand)
                {
            this._operator = @operator;
            this._operand = operand;

        }

        public override string ToString()
                {
            // The %+A format prints the value in structured form, listing its fields by name.
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<Taltevan.SQL.Compiler.UnaryExpr<t, e>, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Taltevan.SQL.Compiler.UnaryExpr<t, e>, string>, Microsoft.FSharp.Core.Unit, string, string, Taltevan.SQL.Compiler.UnaryExpr<t, e>>("%+A")).Invoke(this);
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp)
                {
            if (this == null)
            {
                return 0;
            }
            int hash = 0;
            // The operand is mixed in first, starting from a hash of zero. If the operand hashes
            // to 10, the shift terms are both zero at this point, so hash becomes -1640531527 + 10
            // = -1640531517.
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Taltevan.SQL.Compiler.Expr<t, e>>(comp, this._operand) + ((hash << 6) + (hash >> 2)));
            // The operator is mixed in second, shifting the result of the operand step. Because of
            // this ordering, swapping which part is hashed first would change every hash value.
            hash = -1640531527 + (this._operator.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        /// <summary>
        /// The default comparer keeps this hash consistent with the parameterless Equals overloads.
        /// </summary>
        public sealed override int GetHashCode()
                {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
                {
            switch(this)
            {
                case null:
                {
                    return obj == null;
                }
                default:
                {
                    // The as cast yields null for an argument of any other type, so the comparison
                    // returns false.
                    Taltevan.SQL.Compiler.UnaryExpr<t, e> other = obj as Taltevan.SQL.Compiler.UnaryExpr<t, e>;
                    switch(other)
                    {
                        case null:
                        {
                            return false;
                        }
                        default:
                        {
                            // The operator is compared first, and the operand is compared only
                            // when the operators match, using the caller's comparer.
                            return ((this._operator.Equals(other._operator, comp))? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Taltevan.SQL.Compiler.Expr<t, e>>(comp, this._operand, other._operand): false);

                        }
                    }
                }
            }
        }

        public bool Equals(Taltevan.SQL.Compiler.UnaryExpr<t, e> obj)
                {
            switch(this)
            {
                case null:
                {
                    return obj == null;
                }
                default:
                {
                    switch(obj)
                    {
                        case null:
                        {
                            return false;
                        }
                        default:
                        {
                            // This uses equivalence-relation semantics for the operand, under
                            // which a floating NaN nested in it counts as equal to itself.
                            return ((this._operator.Equals(obj._operator))? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Taltevan.SQL.Compiler.Expr<t, e>>(this._operand, obj._operand): false);

                        }
                    }
                }
            }
        }

        public sealed override bool Equals(object obj)
                {
            // A non-UnaryExpr argument becomes null here, so the typed overload returns false for
            // it.
            return this.Equals(obj as Taltevan.SQL.Compiler.UnaryExpr<t, e>);
        }
    }
}
