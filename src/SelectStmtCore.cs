/*
 * Wraps the compound expression of a SELECT in a single-field immutable record with structural
 * equality and hashing. Every member defers to the compound's own equality or hash, so two bodies
 * are equal exactly when their compound values are.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// The body of a SELECT statement: its compound expression.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SelectStmtCore<t, e> : IEquatable<SelectStmtCore<t, e>>, IStructuralEquatable
    {
        public SelectStmtCore(WithSource<CompoundExprCore<t, e>> compound)
        {
            Compound = compound;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public WithSource<CompoundExprCore<t, e>> Compound { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<SelectStmtCore<t, e>, string>, Unit, string, string, SelectStmtCore<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            var hash = 0;
            // With one field and a start of 0, the shift term is 0: a compound hashing to 5 gives
            // -1640531527 + 5 = -1640531522.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, Compound) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as SelectStmtCore<t, e>;
            if (other == null) return false;
            // The comparer is handed down to the compound, so it decides how the nested
            // expressions compare.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, Compound, other.Compound);
        }

        public bool Equals(SelectStmtCore<t, e> obj)
        {
            if (obj == null) return false;
            // Uses equivalence-relation equality on the compound, not a comparer.
            return LanguagePrimitives.GenericEqualityER(Compound, obj.Compound);
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as SelectStmtCore<t, e>;
            return other != null && Equals(other);
        }
    }
}
