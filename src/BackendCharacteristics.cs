/*
 * Holds one backend capability flag, whether a column that has a default value can be dropped, as
 * an immutable value whose equality, ordering and hashing depend on that flag alone. The typed,
 * untyped and comparer-taking overloads of CompareTo, Equals and GetHashCode each come down to the
 * same field comparison, so instances behave the same way as dictionary keys, in sets and when
 * sorted. ToString prints the value through F#'s structured %+A formatting.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// A generated IComparable type.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class BackendCharacteristics : System.IEquatable<BackendCharacteristics>, System.Collections.IStructuralEquatable, System.IComparable<BackendCharacteristics>, System.IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Set only by the constructor and readonly, so the hash cannot change while an instance
        /// sits in a hashed collection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly bool canDropColumnWithDefaultValue;
        /// <summary>
        /// Returns the value of the property
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public bool CanDropColumnWithDefaultValue { get { return this.canDropColumnWithDefaultValue; } }
        public BackendCharacteristics(bool canDropColumnWithDefaultValue)
        {
            this.canDropColumnWithDefaultValue = canDropColumnWithDefaultValue;
        }
        public override string ToString()
        {
            // %+A is F# structured formatting, which prints the record with its field name and
            // value rather than just the type name.
            return PrintFormatToString(new PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<BackendCharacteristics, string>, Unit, string, string, BackendCharacteristics>("%+A")).Invoke(this);
        }
        public int CompareTo(BackendCharacteristics obj)
        {
            if ((null == this))
                return (null != obj) ? (-1) : 0;
            else
            {
                // A null argument sorts before any instance, giving 1; otherwise bool ordering
                // applies, where false comes before true, so an instance holding false compared
                // with one holding true gives a negative result.
                if ((null == obj))
                    return 1;
                else
                    return canDropColumnWithDefaultValue.CompareTo(obj.canDropColumnWithDefaultValue);
            }
        }
        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for an object of another type; a null argument
            // casts to null and gives 1.
            return CompareTo((BackendCharacteristics)obj);
        }
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // Follows the same null-first, false-before-true ordering as the typed overload, with
            // the same cast behaviour for objects of another type.
            var objTyped = (BackendCharacteristics)(obj);
            if ((null == this))
                return (objTyped != null) ? (-1) : 0;
            else
            {
                if ((null == objTyped))
                    return 1;
                else
                    return canDropColumnWithDefaultValue.CompareTo(objTyped.canDropColumnWithDefaultValue);
            }
        }
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            unchecked
            {
                if ((null == this))
                    return
                        (0);
                else
                {
                    var hashResult = 0;
                    // Because hashResult starts at 0, the shift terms add nothing, so false hashes
                    // to -1640531527 and true to -1640531526, and the hash depends on the flag
                    // alone, matching Equals.
                    hashResult = -1640531527 + ((canDropColumnWithDefaultValue ? 1 : 0) + ((hashResult << 6) + (hashResult >> 2)));
                    return hashResult;
                }
            }
        }
        public sealed override int GetHashCode()
        {
            // Delegates to the comparer overload so that both hash paths give the same value.
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((null == this))
                return (obj == null);
            else
            {
                var that = obj as BackendCharacteristics;
                return ((null != that) && (canDropColumnWithDefaultValue == that.canDropColumnWithDefaultValue));
            }
        }
        public bool Equals(BackendCharacteristics obj)
        {
            if ((null == this))
                return (obj == null);
            else
            {
                if ((null == obj))
                    return false;
                else
                    return canDropColumnWithDefaultValue == obj.canDropColumnWithDefaultValue;
            }
        }
        public sealed override bool Equals(object obj)
        {
            // Null or any other type gives false before the typed Equals is reached.
            var that = obj as BackendCharacteristics;
            return (null != that) && Equals(that);
        }
    }
}
