/*
 * Names a database object by schema name and object name and gives it value semantics, with
 * equality, hashing and ordering all combining the two names. Comparison is lexicographic, schema
 * first and then object name, so all objects of one schema sort together. Overloads that take an
 * IComparer or IEqualityComparer pass it on to each name, while the plain overloads use the F#
 * generic comparer and equality. ToString renders the pair joined by a dot.
 */
using System;
using System.Collections;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// A generated IComparable type.
    /// </summary>
    [Serializable]
    public sealed class QualifiedObjectName : System.IEquatable<QualifiedObjectName>, System.Collections.IStructuralEquatable, System.IComparable<QualifiedObjectName>, System.IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Both fields are readonly and set only in the constructor, so the hash and sort position
        /// of an instance stay fixed for its lifetime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Name schemaName;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Name objectName;
        /// <summary>
        /// Returns the value of the property
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public Name SchemaName { get { return this.schemaName; } }
        /// <summary>
        /// Returns the value of the property
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public Name ObjectName { get { return this.objectName; } }
        public QualifiedObjectName(Name schemaName, Name objectName)
        {
            this.schemaName = schemaName;
            this.objectName = objectName;
        }
        public int CompareTo(QualifiedObjectName obj)
        {
            if ((null == this))
                return (null != obj) ? (-1) : 0;
            else
            {
                // A null argument sorts first, giving 1.
                if ((null == obj))
                    return 1;
                else
                {
                    // The schema decides first and only equal schemas fall through to the object
                    // name, so (sales, zeta) sorts before (stock, alpha) whatever the object names
                    // are.
                    var c = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Name>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, schemaName, obj.schemaName);
                    if ((c) < 0) return c; else if ((c) > 0) return c;
                    else
                        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Name>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, objectName, obj.objectName);
                }
            }
        }
        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for another type; null casts to null and
            // returns 1.
            return CompareTo((QualifiedObjectName)obj);
        }
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var objTyped = (QualifiedObjectName)(obj);
            if ((null == this))
                return (objTyped != null) ? (-1) : 0;
            else
            {
                if ((null == objTyped))
                    return 1;
                else
                {
                    // Same schema-then-object order as the typed overload, but each name is
                    // compared with the caller's comparer.
                    var c = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Name>(comp, this.schemaName, objTyped.schemaName);
                    if ((c) < 0) return c; else if ((c) > 0) return c;
                    else
                        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Name>(comp, this.objectName, objTyped.objectName);
                }
            }
        }
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            {
                unchecked
                {
                    if ((null == this))
                        return
                            (0);
                    else
                    {
                        var hashResult = 0;
                        // The object name is mixed in before the schema name; this order affects
                        // only the hash value, which still depends on both names and so agrees
                        // with Equals. Starting from 0, the first step gives -1640531527 plus the
                        // object name's hash.
                        hashResult = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Name>(comp, objectName) + ((hashResult << 6) + (hashResult >> 2)));
                        hashResult = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Name>(comp, schemaName) + ((hashResult << 6) + (hashResult >> 2)));
                        return hashResult;
                    }
                }
            }
        }
        public sealed override int GetHashCode()
        {
            // Uses the F# generic equality comparer so that this hash agrees with the plain
            // Equals.
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((null == this))
                return (obj == null);
            else
            {
                var that = obj as QualifiedObjectName;
                // Null or a different type gives false; otherwise both names must match under the
                // supplied comparer.
                return ((null != that) &&
                        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Name>(comp, this.schemaName, that.schemaName) &&
                         Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Name>(comp, this.objectName, that.objectName)));
            }
        }
        public override string ToString()
        {
            // Joins the two name values with a dot, so schema dbo and object users print as
            // dbo.users; equality and ordering do not use this text.
            return schemaName.Value + "." + objectName.Value;
        }
        public bool Equals(QualifiedObjectName obj)
        {
            if ((null == this))
                return (obj == null);
            else
            {
                if ((null == obj))
                    return false;
                else
                {
                    // Both names must be equal under F# generic equality; a null argument has
                    // already been turned away above.
                    return
                        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Name>(this.schemaName, obj.schemaName) &&
                         Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Name>(this.objectName, obj.objectName));
                }
            }
        }
        public sealed override bool Equals(object obj)
        {
            var that = obj as QualifiedObjectName;
            // A null or differently typed argument gives false without reaching the typed
            // comparison.
            return (null != that) && Equals(that);
        }
    }
}
