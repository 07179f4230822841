/*
 * Pairs a type name with an optional vararg description as an immutable value compared field by
 * field. The comparer overloads pass comp down to both fields. The typed Equals ignores any
 * comparer and uses FSharp.Core's equivalence-relation equality.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// The type of a function's parameter or result, and its argument-count limits where it
    /// repeats.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class FunctionTermType : IEquatable<FunctionTermType>, IStructuralEquatable
    {
        public FunctionTermType(Name typeName, FSharpOption<FunctionTermVarArg> varArg)
        {
            TypeName = typeName;
            // None and Some are different values for equality, so a term with and one without a
            // vararg never compare equal, even with the same type name.
            VarArg = varArg;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Name TypeName { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<FunctionTermVarArg> VarArg { get; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<FunctionTermType, string>, Unit, string, string, FunctionTermType>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, VarArg) + ((hash << 6) + (hash >> 2)));
            // TypeName is folded last, so its hash is added straight into the result. With VarArg
            // hashing to h, the result is -1640531527 + hash(TypeName) + ((k << 6) + (k >> 2)),
            // where k = -1640531527 + h.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, TypeName) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as FunctionTermType;
            if (other == null) return false;
            // TypeName is compared first, and VarArg only when the names match.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, TypeName, other.TypeName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, VarArg, other.VarArg);
        }

        public bool Equals(FunctionTermType obj)
        {
            if (obj == null) return false;
            return LanguagePrimitives.GenericEqualityER(TypeName, obj.TypeName)
                && LanguagePrimitives.GenericEqualityER(VarArg, obj.VarArg);
        }

        public sealed override bool Equals(object obj)
        {
            // A null or other-typed argument yields false without calling the typed overload.
            var other = obj as FunctionTermType;
            return other != null && Equals(other);
        }
    }
}
