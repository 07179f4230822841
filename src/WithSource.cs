/*
 * WithSource pairs a parsed value with the FParsec Position it came from, and behaves like an F#
 * record: equality and hashing are structural over both fields, and ToString uses F# "%+A"
 * formatting. Equality tests Source first and Value second, while the hash folds Value first and
 * Source second. There is no ordering, because the type is marked NoComparison.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using FParsec;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// A value paired with the position in the SQL text where it was parsed.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class WithSource<T> : IEquatable<WithSource<T>>, IStructuralEquatable
    {
        internal readonly Position source;
        internal readonly T value;

        public WithSource(Position source, T value)
        {
            this.source = source;
            this.value = value;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Position Source => source;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public T Value => value;

        public override string ToString()
        {
            // "%+A" prints the record with its field names, and nested values are printed the same
            // way.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<WithSource<T>, string>, Unit, string, string, WithSource<T>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // On this first step hash is still 0, so the shift term adds nothing and the result is
            // the constant plus the hash of Value.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Value) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Source) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            // The default comparer is F#'s partial-equivalence comparer, so the hash agrees with
            // the comparer-based Equals.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as WithSource<T>;
            // A null argument, or an object of any other type, is unequal to this instance.
            if (other == null) return false;
            return LanguagePrimitives.GenericEqualityWithComparer(comp, Source, other.Source)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, Value, other.Value);
        }

        public bool Equals(WithSource<T> obj)
        {
            if (obj == null) return false;
            // GenericEqualityER uses F#'s equivalence-relation semantics, under which a NaN inside
            // Value equals itself. The comparer-based overload does not do this when it is given
            // the generic equality comparer.
            return LanguagePrimitives.GenericEqualityER(Source, obj.Source)
                && LanguagePrimitives.GenericEqualityER(Value, obj.Value);
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as WithSource<T>;
            // Untyped Equals routes to the typed overload, so it also follows equivalence-relation
            // semantics.
            return other != null && Equals(other);
        }
    }
}
