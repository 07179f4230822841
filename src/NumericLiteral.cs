/*
 * Holds a numeric literal as one of two cases, an IntegerLiteral holding a ulong or a FloatLiteral
 * holding a double. The class carries F# CompilationMapping attributes, so F# code sees it as a
 * union with cases 0 and 1. The abstract base supplies the factory methods, the Tag and Is* case
 * tests, and every equality, hashing and ordering member. Each of these members first settles the
 * case by a type test and then compares or hashes the stored item. Ordering puts every integer
 * case before every float case, and NaN floats are left to a comparer. Nested debug view classes
 * let a debugger show the stored item of each case.
 */
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System.Collections;

namespace Taltevan.SQL.Compiler {
    /// <summary>
    /// The CompilationMapping SumType attribute marks this class as an F# union. Serializable is
    /// repeated on each nested case class, and the debugger shows every value through
    /// __DebugDisplay.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::System.Serializable]
    public abstract class NumericLiteral : global::System.IEquatable<NumericLiteral>, global::System.Collections.IStructuralEquatable, global::System.IComparable<NumericLiteral>, global::System.IComparable, global::System.Collections.IStructuralComparable {
        /// <summary>
        /// Being internal, this constructor keeps types outside the assembly from deriving new
        /// cases. The members below treat any instance that is not a FloatLiteral as an
        /// IntegerLiteral and cast it to that type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal NumericLiteral() {
        }
        /// <summary>
        /// Creates the integer case; the CompilationMapping index 0 matches the value Tag returns
        /// for IntegerLiteral.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        public static global::Taltevan.SQL.Compiler.NumericLiteral NewIntegerLiteral(ulong item) {
            return new IntegerLiteral(item);
        }
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsIntegerLiteral {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get {
                return this is global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral;
            }
        }

        /// <summary>
        /// Creates the float case, index 1 to match Tag; any double is accepted, including NaN and
        /// infinities, with no check.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        public static global::Taltevan.SQL.Compiler.NumericLiteral NewFloatLiteral(double item) {
            return new FloatLiteral(item);
        }
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsFloatLiteral {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get {
                return this is global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral;
            }
        }

        /// <summary>
        /// Derives the case number from the runtime type rather than from a stored field: 1 for
        /// FloatLiteral, 0 otherwise. CompareTo subtracts these tags, so this numbering fixes the
        /// order between cases.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Tag {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get {
                return this is global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral ? 1 : 0;
            }
        }
        /// <summary>
        /// Builds the debugger text by running the instance through F# %A structured formatting
        /// with this format string; the DebuggerDisplay attributes on the class and on each case
        /// call it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.NumericLiteral, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.NumericLiteral, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// Renders through F# %A formatting as well, so the text follows the case and its item
        /// without a hand-written format.
        /// </summary>
        public override string ToString() {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.NumericLiteral, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.NumericLiteral, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::Taltevan.SQL.Compiler.NumericLiteral>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders first by case and then by stored value, using F#'s default GenericComparer only
        /// in the float case that needs it. A null argument sorts before any instance, so
        /// x.CompareTo(null) is 1.
        /// </summary>
        public int CompareTo(global::Taltevan.SQL.Compiler.NumericLiteral obj) {
            if (this == null)
                if (obj == null)
                    return 0;
                else
                    return -1;
            if (obj == null)
                return 1;
            // When the tags differ the result is thisTag - otherTag, so an integer sorts before
            // every float whatever the values. For example, IntegerLiteral 100 against
            // FloatLiteral 0.5 gives 0 - 1 = -1.
            int thisTag = this.Tag;
            int otherTag = obj.Tag;
            if (thisTag == otherTag) {
                if (this is global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) {
                    global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral1 = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) this;
                    global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral2 = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) obj;
                    // The two ulong values are compared directly, so ordering follows unsigned
                    // magnitude over the whole range up to 18446744073709551615.
                    ulong num3 = integerLiteral1.item;
                    ulong num4 = integerLiteral2.item;
                    if (num3 < num4)
                        return -1;
                    if (num3 > num4)
                        return 1;
                    else
                        return 0;
                } else {
                    global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral1 = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) this;
                    global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral2 = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) obj;
                    double num5 = floatLiteral1.item;
                    double num6 = floatLiteral2.item;
                    if (num5 < num6)
                        return -1;
                    if (num5 > num6)
                        return 1;
                    // Getting past this test means that neither <, > nor == held, which for
                    // doubles happens only when at least one side is NaN. That case is handed to
                    // F#'s generic comparison with the default GenericComparer.
                    if (num5 == num6)
                        return 0;
                    else
                        return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, num5, num6);
                }
            } else
                return thisTag - otherTag;
        }

        /// <summary>
        /// Casts its argument and delegates to the typed overload. A null argument passes the cast
        /// and yields 1, while an object of another type makes the cast throw InvalidCastException.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((global::Taltevan.SQL.Compiler.NumericLiteral) obj);
        }

        /// <summary>
        /// Gives the same ordering as the typed CompareTo, except that the comp argument, not the
        /// default comparer, settles the NaN case. Integer comparisons never use comp, and a wrong
        /// argument type makes the cast throw.
        /// </summary>
        public int CompareTo(object obj, global::System.Collections.IComparer comp) {
            global::Taltevan.SQL.Compiler.NumericLiteral numericLiteral = (global::Taltevan.SQL.Compiler.NumericLiteral) obj;
            if (this == null)
                if (numericLiteral == null)
                    return 0;
                else
                    return -1;
            if (numericLiteral == null)
                return 1;
            int thisTag = this.Tag;
            int otherTag = numericLiteral.Tag;
            if (thisTag == otherTag) {
                if (this is global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) {
                    global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral1 = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) this;
                    global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral2 = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) numericLiteral;
                    ulong num3 = integerLiteral1.item;
                    ulong num4 = integerLiteral2.item;
                    if (num3 < num4)
                        return -1;
                    if (num3 > num4)
                        return 1;
                    else
                        return 0;
                } else {
                    global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral1 = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) this;
                    global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral2 = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) numericLiteral;
                    double num5 = floatLiteral1.item;
                    double num6 = floatLiteral2.item;
                    if (num5 < num6)
                        return -1;
                    if (num5 > num6)
                        return 1;
                    if (num5 == num6)
                        return 0;
                    else
                        return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, num5, num6);
                }
            } else
                return thisTag - otherTag;
        }

        /// <summary>
        /// Mixes the case tag and the stored value into one int, using the constant -1640531527 and
        /// a shift-and-add of the running hash. The comp argument affects only the float case.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
            if (this != null) {
                int hash = 0;
                if (this is global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) {
                    global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) this;
                    hash = 0;
                    ulong value = integerLiteral.item;
                    // The ulong is folded by xoring its low and high 32-bit halves, so values
                    // whose two halves match hash alike. For example, 0 and 4294967297 (2^32 + 1)
                    // both fold to 0.
                    // For IntegerLiteral 5 the fold gives 5 and the tag term (0 << 6) + (0 >> 2)
                    // is 0. The hash is therefore -1640531527 + 5 = -1640531522.
                    hash = -1640531527 + ((((int) value) ^ ((int) (value >> 32))) + ((hash << 6) + (hash >> 2)));
                    return hash;
                } else {
                    global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) this;
                    hash = 1;
                    // The double is hashed through comp, so the result can vary with the comparer
                    // passed in.
                    // With tag 1 the tag term is (1 << 6) + (1 >> 2) = 64 + 0 = 64. It is added to
                    // the double's hash before the fixed constant.
                    hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, floatLiteral.item) + ((hash << 6) + (hash >> 2)));
                    return hash;
                }
            } else
                return 0;
        }

        /// <summary>
        /// Hashes with F#'s GenericEqualityComparer, so the result matches GetHashCode(comp) called
        /// with that comparer.
        /// </summary>
        public sealed override int GetHashCode() {
            return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Structural equality requires the same case and the same item compared with ==. Unlike
        /// Equals(NumericLiteral), it treats two FloatLiteral values holding NaN as unequal,
        /// because NaN == NaN is false. The comp argument is never consulted, and any obj that is
        /// not a NumericLiteral gives false.
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
            if (this != null) {
                global::Taltevan.SQL.Compiler.NumericLiteral numericLiteral = obj as global::Taltevan.SQL.Compiler.NumericLiteral;
                if (numericLiteral != null) {
                    if (this.Tag == numericLiteral.Tag) {
                        if (this is global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) {
                            global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral1 = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) this;
                            global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral2 = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) numericLiteral;
                            return integerLiteral1.item == integerLiteral2.item;
                        } else {
                            global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral1 = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) this;
                            global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral2 = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) numericLiteral;
                            return floatLiteral1.item == floatLiteral2.item;
                        }
                    } else
                        return false;
                } else
                    return false;
            } else
                return obj == null;
        }

        /// <summary>
        /// Typed equality, used by Equals(object) and by SignedNumericLiteral.Equals. It returns
        /// false for a null argument or a case mismatch, so IntegerLiteral 1 and FloatLiteral 1.0
        /// are never equal.
        /// </summary>
        public bool Equals(global::Taltevan.SQL.Compiler.NumericLiteral obj) {
            if (this != null) {
                if (obj == null)
                    return false;
                if (this.Tag == obj.Tag) {
                    if (this is global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) {
                        global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral1 = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) this;
                        global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral integerLiteral2 = (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral) obj;
                        return integerLiteral1.item == integerLiteral2.item;
                    } else {
                        global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral1 = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) this;
                        global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral floatLiteral2 = (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral) obj;
                        double num3 = floatLiteral1.item;
                        double num4 = floatLiteral2.item;
                        // A double differs from itself only when it is NaN, so this check makes
                        // two NaN literals equal. Any other pair falls through to ordinary ==,
                        // which also treats 0.0 and -0.0 as equal.
                        if (num3 != num3 && num4 != num4)
                            return true;
                        else
                            return num3 == num4;
                    }
                } else
                    return false;
            } else
                return obj == null;
        }

        /// <summary>
        /// Forwards to the typed Equals after an as-cast, so null or any other type gives false and
        /// NaN floats compare equal.
        /// </summary>
        public sealed override bool Equals(object obj) {
            global::Taltevan.SQL.Compiler.NumericLiteral numericLiteral = obj as global::Taltevan.SQL.Compiler.NumericLiteral;
            if (numericLiteral != null)
                return this.Equals(numericLiteral);
            else
                return false;
        }
        /// <summary>
        /// Integer case, tag 0. It stores a ulong and so carries no sign of its own;
        /// SignedNumericLiteral pairs a NumericLiteral with a separate int sign.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof (global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteralDebugView))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [global::System.Serializable]
        public class IntegerLiteral : global::Taltevan.SQL.Compiler.NumericLiteral {
            /// <summary>
            /// Set once in the constructor and read directly by the base class's comparison,
            /// equality and hashing members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly ulong item;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal IntegerLiteral(ulong item) {
                this.item = item;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public ulong Item {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get {
                    return this.item;
                }
            }
        }
        /// <summary>
        /// Float case, tag 1, holding any double including NaN; the base class gives NaN its own
        /// equality and ordering handling.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof (global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteralDebugView))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [global::System.Serializable]
        public class FloatLiteral : global::Taltevan.SQL.Compiler.NumericLiteral {
            /// <summary>
            /// Readonly and set only by the constructor; the base class members read it directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly double item;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal FloatLiteral(double item) {
                this.item = item;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public double Item {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Debugger proxy named by the DebuggerTypeProxy attribute on IntegerLiteral; it exposes
        /// the stored ulong as Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class IntegerLiteralDebugView {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            public IntegerLiteralDebugView(global::Taltevan.SQL.Compiler.NumericLiteral.IntegerLiteral obj) {
                this._obj = obj;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public ulong Item {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for FloatLiteral, showing its stored double as Item in the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class FloatLiteralDebugView {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            public FloatLiteralDebugView(global::Taltevan.SQL.Compiler.NumericLiteral.FloatLiteral obj) {
                this._obj = obj;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public double Item {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get {
                    return this._obj.item;
                }
            }
        }
    }
}
