/*
 * Holds the qualified name of the object a DROP removes, as a one-field immutable record.
 * Equality, hashing and printing all rest on that name alone.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// DROP of a named schema object.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class DropObjectStmt<t> : IEquatable<DropObjectStmt<t>>, IStructuralEquatable
    {
        public DropObjectStmt(QualifiedObjectName objectName)
        {
            ObjectName = objectName;
        }

        /// <summary>
        /// The record's only field, numbered 0 for F# reflection.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName ObjectName { get; }

        public override string ToString()
        {
            // Prints the record and its name through F#'s %A structured formatter.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<DropObjectStmt<t>, string>, Unit, string, string, DropObjectStmt<t>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            var hash = 0;
            // With one field and a start of 0, the shifts add nothing, so the hash is the constant
            // plus the name's hash.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, ObjectName) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as DropObjectStmt<t>;
            if (other == null) return false;
            // Delegates to the caller's comparer on the object name.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, ObjectName, other.ObjectName);
        }

        public bool Equals(DropObjectStmt<t> obj)
        {
            if (obj == null) return false;
            // F#'s ER generic equality compares the two names.
            return LanguagePrimitives.GenericEqualityER(ObjectName, obj.ObjectName);
        }

        public sealed override bool Equals(object obj)
        {
            // Null or another type gives false; otherwise the names decide.
            var other = obj as DropObjectStmt<t>;
            return other != null && Equals(other);
        }
    }
}
