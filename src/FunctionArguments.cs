/*
 * Holds a call's argument list with its DISTINCT flag as an immutable value with structural
 * equality and hashing. Both Equals overloads test Distinct first and only then compare the
 * argument lists, which FSharp.Core compares element by element in order.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// The arguments of a function call, and whether DISTINCT was given.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class FunctionArguments<t, e> : IEquatable<FunctionArguments<t, e>>, IStructuralEquatable
    {
        public FunctionArguments(bool distinct, FSharpList<Expr<t, e>> arguments)
        {
            Distinct = distinct;
            Arguments = arguments;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public bool Distinct { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<Expr<t, e>> Arguments { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<FunctionArguments<t, e>, string>, Unit, string, string, FunctionArguments<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Arguments) + ((hash << 6) + (hash >> 2)));
            // Distinct is folded in last and adds only 0 or 1, so two values that differ only in
            // DISTINCT get hashes exactly 1 apart.
            hash = -1640531527 + ((Distinct ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as FunctionArguments<t, e>;
            if (other == null) return false;
            // The bool test runs first, so the lists are only walked when the flags agree.
            return Distinct == other.Distinct
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Arguments, other.Arguments);
        }

        public bool Equals(FunctionArguments<t, e> obj)
        {
            if (obj == null) return false;
            // Uses FSharp.Core's equivalence-relation equality instead of a passed comparer; under
            // it a NaN equals itself.
            return Distinct == obj.Distinct
                && LanguagePrimitives.GenericEqualityER(Arguments, obj.Arguments);
        }

        public sealed override bool Equals(object obj)
        {
            // Null, or any other type, is unequal before the typed overload runs.
            var other = obj as FunctionArguments<t, e>;
            return other != null && Equals(other);
        }
    }
}
