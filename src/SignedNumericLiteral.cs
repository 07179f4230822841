/*
 * Pairs a NumericLiteral with a separate int sign, marked as an F# record so F# code sees two
 * fields, Sign and Value. Equality, hashing and ordering each look at the sign first and then hand
 * the value to the matching NumericLiteral member. As a result, that type's rules for NaN, case
 * order and hashing carry through unchanged.
 */
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System.Collections;

namespace Taltevan.SQL.Compiler {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed class SignedNumericLiteral : global::System.IEquatable<SignedNumericLiteral>, global::System.Collections.IStructuralEquatable, global::System.IComparable<SignedNumericLiteral>, global::System.IComparable, global::System.Collections.IStructuralComparable {
        /// <summary>
        /// Stored exactly as the constructor receives it, with nothing restricting it to -1 or 1;
        /// comparison and hashing use the raw int.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal int sign;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal global::Taltevan.SQL.Compiler.NumericLiteral value;

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public int Sign {
            get {
                return this.sign;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public global::Taltevan.SQL.Compiler.NumericLiteral Value {
            get {
                return this.value;
            }
        }

        /// <summary>
        /// Accepts any sign and any value with no checks.
        /// </summary>
        public SignedNumericLiteral(int sign, global::Taltevan.SQL.Compiler.NumericLiteral value) {
            this.sign = sign;
            this.value = value;
        }

        public override string ToString() {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.SignedNumericLiteral, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.SignedNumericLiteral, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::Taltevan.SQL.Compiler.SignedNumericLiteral>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by sign first and only then by value, through NumericLiteral.CompareTo with F#'s
        /// default GenericComparer. The sign is not applied to the value, so (-1, IntegerLiteral 5)
        /// sorts after (-1, IntegerLiteral 3) just as (1, 5) sorts after (1, 3). Likewise (-1, 100)
        /// sorts before (1, 0).
        /// </summary>
        public int CompareTo(global::Taltevan.SQL.Compiler.SignedNumericLiteral obj) {
            if (this == null)
                if (obj == null)
                    return 0;
                else
                    return -1;
            if (obj == null)
                return 1;
            int thisSign = this.sign;
            int otherSign = obj.sign;
            int order;
            if (thisSign < otherSign)
                order = -1;
            else
                order = thisSign > otherSign ? 1 : 0;
            if (order == 0)
                return this.value.CompareTo(obj.value, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
            else
                return order;
        }

        /// <summary>
        /// Casts and delegates. A null argument gives 1, and an object of another type throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((global::Taltevan.SQL.Compiler.SignedNumericLiteral) obj);
        }

        /// <summary>
        /// Gives the same ordering as the typed overload but passes comp through to the value
        /// comparison, where it matters only for NaN floats.
        /// </summary>
        public int CompareTo(object obj, global::System.Collections.IComparer comp) {
            global::Taltevan.SQL.Compiler.SignedNumericLiteral signedNumericLiteral = (global::Taltevan.SQL.Compiler.SignedNumericLiteral) obj;
            if (this == null)
                if (signedNumericLiteral == null)
                    return 0;
                else
                    return -1;
            if (signedNumericLiteral == null)
                return 1;
            int thisSign = this.sign;
            int otherSign = signedNumericLiteral.sign;
            int order;
            if (thisSign < otherSign)
                order = -1;
            else
                order = thisSign > otherSign ? 1 : 0;
            if (order == 0)
                return this.value.CompareTo(signedNumericLiteral.value, comp);
            else
                return order;
        }

        /// <summary>
        /// Hashes the value first and then folds in the sign, so the order of the two steps is part
        /// of the result. With value hash H, the first step gives -1640531527 + H. The second step
        /// adds the sign plus that result shifted left by 6 and right by 2 to the same constant.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
            if (this != null) {
                int hash = 0;
                hash = -1640531527 + (this.value.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.sign + ((hash << 6) + (hash >> 2)));
                return hash;
            } else
                return 0;
        }

        public sealed override int GetHashCode() {
            return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Compares signs, then calls the structural NumericLiteral.Equals, under which two NaN
        /// floats are unequal. Any obj that is not a SignedNumericLiteral gives false.
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
            if (this != null) {
                global::Taltevan.SQL.Compiler.SignedNumericLiteral signedNumericLiteral = obj as global::Taltevan.SQL.Compiler.SignedNumericLiteral;
                if (signedNumericLiteral != null) {
                    if (this.sign == signedNumericLiteral.sign) {
                        return this.value.Equals(signedNumericLiteral.value, comp);
                    } else
                        return false;
                } else
                    return false;
            } else
                return obj == null;
        }

        /// <summary>
        /// Compares signs, then calls the typed NumericLiteral.Equals, under which two NaN floats
        /// are equal. This can differ from Equals(object, comp) for NaN values.
        /// </summary>
        public bool Equals(global::Taltevan.SQL.Compiler.SignedNumericLiteral obj) {
            if (this != null) {
                if (obj != null)
                    if (this.sign == obj.sign)
                        return this.value.Equals(obj.value);
                    else
                        return false;
                else
                    return false;
            } else
                return obj == null;
        }

        /// <summary>
        /// Forwards to the typed Equals after an as-cast, so it shares that method's NaN handling;
        /// null or another type gives false.
        /// </summary>
        public sealed override bool Equals(object obj) {
            global::Taltevan.SQL.Compiler.SignedNumericLiteral signedNumericLiteral = obj as global::Taltevan.SQL.Compiler.SignedNumericLiteral;
            if (signedNumericLiteral != null)
                return this.Equals(signedNumericLiteral);
            else
                return false;
        }
    }
}
