/*
 * Describes a function signature as an abstract base that concrete functions subclass: its name,
 * parameter term types, return term type, an idempotence flag and whether it is erased. Each
 * subclass also supplies its own aggregate behaviour. Equality and hashing are structural over the
 * signature, so two separately built descriptions of the same signature compare equal.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Taltevan.SQL.Compiler
{
    [Serializable]
    public abstract class FunctionType : IEquatable<FunctionType>
    {
        internal FunctionTermType returns;
        internal System.Collections.Generic.IReadOnlyList<FunctionTermType> parameters;
        internal Name name;
        internal bool idem;

        /// <summary>
        /// A caller describes each of its functions by subclassing with its signature.
        /// </summary>
        protected FunctionType(Name name, System.Collections.Generic.IReadOnlyList<FunctionTermType> parameters, FunctionTermType returns, bool idem)
        {
            this.name = name;
            this.parameters = parameters;
            this.returns = returns;
            this.idem = idem;
        }

        /// <summary>
        /// Each subclass decides, from the call's arguments, what aggregate type, if any, the
        /// function has; equality and hashing ignore this.
        /// </summary>
        public abstract FSharpOption<AggregateType> Aggregate<t, e>(FunctionArguments<t, e> args);
        public Name FunctionName => name;
        public System.Collections.Generic.IReadOnlyList<FunctionTermType> Parameters => parameters;
        public FunctionTermType Returns => returns;
        public bool Idempotent => idem;
        /// <summary>
        /// Subclasses may override this; it takes part in Equals but not in GetHashCode, so
        /// descriptions that differ only here share a hash yet stay unequal.
        /// </summary>
        public virtual bool Erased => false;

        /// <summary>
        /// Parameter counts are compared before the pairwise check, so only lists of equal length
        /// are walked element by element, in order.
        /// </summary>
        public bool Equals(FunctionType otherFunc) =>
            LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Name>(otherFunc.FunctionName, name) &&
            otherFunc.Returns.Equals(returns, LanguagePrimitives.GenericEqualityComparer) &&
            otherFunc.Idempotent == idem &&
            otherFunc.Erased == Erased &&
            (otherFunc.Parameters.Count == parameters.Count &&
            SeqModule.ForAll2(
                FSharpFunc<FunctionTermType, FSharpFunc<FunctionTermType, bool>>.FromConverter(a => FSharpFunc<FunctionTermType, bool>.FromConverter(b => a.Equals(b))),
                otherFunc.Parameters,
                parameters));

        public override bool Equals(object other)
        {
            if (other is FunctionType f) return Equals(f);
            return false;
        }

        public override int GetHashCode()
        {
            var hash = 0;
            // Parameters are mixed in by position, so swapping two of them usually changes the
            // hash, just as it breaks pairwise equality.
            foreach (var p in parameters) hash = -1640531527 + (p.GetHashCode() + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((idem ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (returns.GetHashCode() + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (name.GetHashCode() + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        bool IEquatable<FunctionType>.Equals(FunctionType otherFunc) => Equals(otherFunc);
    }
}
