/*
 * Holds a single flag, whether an aggregate takes DISTINCT, as an immutable F# record. Its
 * equality and hash depend on that flag alone. NoComparison gives it no ordering.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// How a function behaves as an aggregate.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class AggregateType : IEquatable<AggregateType>, IStructuralEquatable
    {
        public AggregateType(bool allowDistinct)
        {
            AllowDistinct = allowDistinct;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public bool AllowDistinct { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<AggregateType, string>, Unit, string, string, AggregateType>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            var hash = 0;
            // The comparer goes unused because a bool needs none. From a start of 0 both shift
            // terms are 0, so true hashes to -1640531526 and false to -1640531527.
            hash = -1640531527 + ((AllowDistinct ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            // Passes F#'s generic equality comparer, so this hash agrees with the structural one.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Null or an object of another type gives false. The comparer is ignored.
            var other = obj as AggregateType;
            if (other == null) return false;
            return AllowDistinct == other.AllowDistinct;
        }

        public bool Equals(AggregateType obj)
        {
            if (obj == null) return false;
            return AllowDistinct == obj.AllowDistinct;
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as AggregateType;
            return other != null && Equals(other);
        }
    }
}
