/*
 * An immutable record that holds a minimum argument count and an optional maximum, with structural
 * equality, hashing and ordering over those two values. Ordering checks the minimum first and
 * turns to the maximum only on a tie. Equality uses the same two fields in the same order. The
 * hash mixes both fields, so values that are equal also hash the same.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;


namespace Taltevan.SQL.Compiler
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class FunctionTermVarArg : IEquatable<FunctionTermVarArg>, IStructuralEquatable, IComparable<FunctionTermVarArg>, IComparable, IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal int minArgCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal FSharpOption<int> maxArgCount;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int MinArgCount
        {
            [CompilerGenerated] get
            {
                return minArgCount;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<int> MaxArgCount
        {
            [CompilerGenerated] get
            {
                return maxArgCount;
            }
        }
        /// <summary>
        /// Stores both values as given with no checks, so a minimum larger than the maximum is
        /// accepted.
        /// </summary>
        public FunctionTermVarArg(int minArgCount, FSharpOption<int> maxArgCount)
        {
            this.minArgCount = minArgCount;
            this.maxArgCount = maxArgCount;
        }

        public override string ToString()
        {
            // The %+A format prints the record structurally, with its field names.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FunctionTermVarArg, string>>(new PrintfFormat<FSharpFunc<FunctionTermVarArg, string>, Unit, string, string, FunctionTermVarArg>("%+A")).Invoke(this);
        }

        public int CompareTo(FunctionTermVarArg obj)
        {
            // A null receiver sorts before any non-null value, and two nulls count as equal.
            if (this == null)
            {
                if (obj != null)
                    return -1;
                return 0;
            }
            if (obj == null)
                return 1;
            int thisMin = this.minArgCount;
            int otherMin = obj.minArgCount;
            // Three-way compare of the minimums, for example 1 against 2 gives -1, 2 against 1
            // gives 1, and equal values give 0.
            int order = thisMin >= otherMin ? (thisMin <= otherMin ? 0 : 1) : -1;
            if (order < 0)
                return order;
            if (order > 0)
                return order;
            // On equal minimums the optional maximums decide, using F# generic comparison, under
            // which None sorts before any Some.
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<int>>(LanguagePrimitives.GenericComparer, this.maxArgCount, obj.maxArgCount);
        }

        public int CompareTo(object obj)
        {
            // A non-null argument of another type throws InvalidCastException, and null casts to
            // null and so compares as greater.
            return this.CompareTo((FunctionTermVarArg) obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            // The cast runs before the null checks, so a wrong type throws even though null is
            // allowed.
            FunctionTermVarArg functionTermVarArg = (FunctionTermVarArg) obj;
            
            if (this == null)
            {
                if (obj != null)
                    return -1;
                return 0;
            }
            if (obj == null)
                return 1;
            int thisMin = this.minArgCount;
            int otherMin = functionTermVarArg.minArgCount;
            int order = thisMin >= otherMin ? (thisMin <= otherMin ? 0 : 1) : -1;
            if (order < 0)
                return order;
            if (order > 0)
                return order;
            // Unlike the typed overload, the tie on the maximum is settled with the caller's
            // comparer.
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<int>>(comp, this.maxArgCount, functionTermVarArg.maxArgCount);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
                return 0;
            int hash = 0;
            // The maximum's hash is mixed in first and then the minimum, and each step adds
            // shifted copies of the running value. For minimum 2 and maximum hash m, h1 = C + m
            // and the result is C + 2 + (h1 << 6) + (h1 >> 2), where arithmetic wraps.
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(comp, this.maxArgCount) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (this.minArgCount + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // An object of another type, or null, gives false rather than throwing.
            if (this == null)
                return obj == null;
            FunctionTermVarArg functionTermVarArg = obj as FunctionTermVarArg;
            if (functionTermVarArg == null)
                return false;
            if (this.minArgCount != functionTermVarArg.minArgCount)
                return false;
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<int>>(comp, this.maxArgCount, functionTermVarArg.maxArgCount);
        }

        public bool Equals(FunctionTermVarArg obj)
        {
            if (this == null)
                return obj == null;
            if (obj == null)
                return false;
            if (this.minArgCount != obj.minArgCount)
                return false;
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<int>>(this.maxArgCount, obj.maxArgCount);
        }

        public sealed override bool Equals(object obj)
        {
            // Any non-matching type gives false, and a match goes to the typed Equals, which
            // checks the same fields that GetHashCode uses.
            FunctionTermVarArg functionTermVarArg = obj as FunctionTermVarArg;
            if (functionTermVarArg != null)
                return this.Equals(functionTermVarArg);
            return false;
        }
    }
}
