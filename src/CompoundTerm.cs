/*
 * Wraps one value of type t as a single-field immutable record. Equality and the hash go through
 * F# generic equality on that value, so terms compare by what they hold and not by reference.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// One term of a compound select. Info is what CompoundExprCore.MergeInfo folds.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class CompoundTerm<t, e> : IEquatable<CompoundTerm<t, e>>, IStructuralEquatable
    {
        /// <summary>
        /// Internal, so code in the library can read the value without going through the property.
        /// </summary>
        internal readonly t info;

        public CompoundTerm(t info)
        {
            this.info = info;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public t Info => info;

        public override string ToString()
        {
            // The %A printer shows the held value inside the record's field.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<CompoundTerm<t, e>, string>, Unit, string, string, CompoundTerm<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            var hash = 0;
            // With one field and a start of 0, the shift terms are 0, so the hash is the constant
            // plus the value's own hash.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Info) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as CompoundTerm<t, e>;
            if (other == null) return false;
            // Delegates entirely to the comparer on the held value.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, Info, other.Info);
        }

        public bool Equals(CompoundTerm<t, e> obj)
        {
            if (obj == null) return false;
            // F#'s ER generic equality decides; two terms holding equal strings, for example, are
            // equal.
            return LanguagePrimitives.GenericEqualityER(Info, obj.Info);
        }

        public sealed override bool Equals(object obj)
        {
            // Null or a term of another type gives false.
            var other = obj as CompoundTerm<t, e>;
            return other != null && Equals(other);
        }
    }
}
