/*
 * Carries a statement of one vendor's own dialect as the vendor's name plus an optional list of
 * statements, held in an immutable record with structural equality. ImaginaryStmts reads a stored
 * field rather than an auto-property. Equality and hashing reach that field only through the
 * property, so both paths see the same value.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// A statement of one SQL vendor's own. ImaginaryStmts are the core statements it stands for,
    /// if any.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class VendorStmt<t, e> : IEquatable<VendorStmt<t, e>>, IStructuralEquatable
    {
        /// <summary>
        /// Set once in the constructor and read only through ImaginaryStmts.
        /// </summary>
        internal readonly FSharpOption<FSharpList<Stmt<t, e>>> imaginaryStmts;

        public VendorStmt(Name vendorName, FSharpOption<FSharpList<Stmt<t, e>>> imaginaryStmts)
        {
            VendorName = vendorName;
            // None and Some of an empty list are distinct values, so they compare unequal.
            this.imaginaryStmts = imaginaryStmts;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Name VendorName { get; }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<FSharpList<Stmt<t, e>>> ImaginaryStmts => imaginaryStmts;

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<VendorStmt<t, e>, string>, Unit, string, string, VendorStmt<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // The nested statement list is hashed first and VendorName is folded in last, so the
            // name's hash is added unshifted.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, ImaginaryStmts) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, VendorName) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as VendorStmt<t, e>;
            if (other == null) return false;
            // VendorName is compared first. The nested statement lists are compared only when the
            // vendor names match, with comp passed down to them.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, VendorName, other.VendorName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, ImaginaryStmts, other.ImaginaryStmts);
        }

        public bool Equals(VendorStmt<t, e> obj)
        {
            if (obj == null) return false;
            return LanguagePrimitives.GenericEqualityER(VendorName, obj.VendorName)
                && LanguagePrimitives.GenericEqualityER(ImaginaryStmts, obj.ImaginaryStmts);
        }

        public sealed override bool Equals(object obj)
        {
            var other = obj as VendorStmt<t, e>;
            return other != null && Equals(other);
        }
    }
}
