/*
 * Names a view and holds the select it is defined as, kept with its source position, as an
 * immutable record. Equality compares the name and then the wrapped select. The hash mixes both,
 * and ToString prints the record structurally.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// CREATE VIEW as a select statement.
    /// </summary>
    [Serializable]
    [NoComparison]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class CreateViewStmt<t, e> : IEquatable<CreateViewStmt<t, e>>, IStructuralEquatable
    {
        public CreateViewStmt(QualifiedObjectName viewName, WithSource<SelectStmtCore<t, e>> asSelect)
        {
            ViewName = viewName;
            AsSelect = asSelect;
        }

        /// <summary>
        /// Field 0 is the view's name and field 1 the select, the order F# reflection reports.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public QualifiedObjectName ViewName { get; }
        /// <summary>
        /// The select stays inside its WithSource wrapper, so its position is part of the record.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public WithSource<SelectStmtCore<t, e>> AsSelect { get; }

        public override string ToString()
        {
            // %A prints the whole select tree under the AsSelect field.
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<CreateViewStmt<t, e>, string>, Unit, string, string, CreateViewStmt<t, e>>("%+A"))
                .Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The fields are folded in last to first, as F# does for a record.
            var hash = 0;
            // AsSelect is hashed through the wrapper's structural hash, so the entire select tree
            // feeds the value.
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, AsSelect) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, ViewName) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as CreateViewStmt<t, e>;
            if (other == null) return false;
            // The comparer first checks the view names, and only then walks the select tree.
            return LanguagePrimitives.GenericEqualityWithComparer(comp, ViewName, other.ViewName)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, AsSelect, other.AsSelect);
        }

        public bool Equals(CreateViewStmt<t, e> obj)
        {
            if (obj == null) return false;
            // F#'s ER generic equality compares the names and then the wrapped selects.
            return LanguagePrimitives.GenericEqualityER(ViewName, obj.ViewName)
                && LanguagePrimitives.GenericEqualityER(AsSelect, obj.AsSelect);
        }

        public sealed override bool Equals(object obj)
        {
            // A null argument or one of another type gives false.
            var other = obj as CreateViewStmt<t, e>;
            return other != null && Equals(other);
        }
    }
}
