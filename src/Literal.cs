/*
 * Represents an SQL literal value as a tagged union: a base Literal class holds an integer tag,
 * and one nested subclass per kind carries its payload (boolean, string, byte array, numeric,
 * DateTime or DateTimeOffset), while tag 0 is a payload-free null literal. Callers build values
 * through the static New* factories or the shared NullLiteral instance and test the kind with the
 * Is* properties or Tag. Equality, hashing and ordering first compare tags and then, when tags
 * match, cast both sides to the same subclass and compare payloads, so each subclass's constructor
 * tag must match the case number the switches expect. FSharp.Core printf formatting drives
 * ToString and the debugger display, and per-case proxy classes expose each payload to the
 * debugger.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler
{
    /// <summary>
    /// Base of the union: its own instances stand only for the null literal, and every other case
    /// is a nested subclass that passes its fixed tag to the internal constructor, so outside code
    /// can only obtain values through the factories and NullLiteral.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class Literal : IEquatable<Literal>, IStructuralEquatable, IComparable<Literal>, IComparable,
        IStructuralComparable
    {
        /// <summary>
        /// Case number from 0 to 6, set once at construction; every equality, hash and comparison
        /// switch branches on it and then casts to the matching subclass, so a tag that disagrees
        /// with its subclass would throw InvalidCastException there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Single shared instance for tag 0; NullLiteral always hands out this same object, so all
        /// null literals are the same reference as well as equal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Literal _unique_NullLiteral = new Literal(0);

        /// <summary>
        /// Internal so that only this class and its nested subclasses can choose a tag; subclasses
        /// call it through base(n) with their own case number.
        /// </summary>
        [DebuggerNonUserCode]
        internal Literal(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>
        /// Returns the shared tag-0 instance rather than allocating, unlike the New* factories,
        /// which create a new object on each call.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Literal NullLiteral
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_NullLiteral;
            }
        }

        /// <summary>
        /// True only for tag 0, which in the shown code is produced only by the shared instance
        /// behind NullLiteral.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNullLiteral
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 0;
            }
        }

        /// <summary>
        /// Allocates a new BooleanLiteral with tag 1; two calls with the same value give distinct
        /// objects that still compare equal through Equals.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static Literal NewBooleanLiteral(bool item)
        {
            return new Literal.BooleanLiteral(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBooleanLiteral
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 1;
            }
        }

        /// <summary>
        /// The string is stored as given, null included; hashing maps a null string to 0, and the
        /// ordinal comparison and static string.Equals used later accept null.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static Literal NewStringLiteral(string item)
        {
            return new Literal.StringLiteral(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsStringLiteral
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 2;
            }
        }

        /// <summary>
        /// Stores the caller's array reference directly, so later changes to that array are seen
        /// through the literal and change its hash and comparison results.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static Literal NewBlobLiteral(byte[] item)
        {
            return new Literal.BlobLiteral(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBlobLiteral
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 3;
            }
        }

        /// <summary>
        /// The parameter type is the namespace-level NumericLiteral, written in full because inside
        /// this class the plain name NumericLiteral means the nested tag-4 subclass.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static Literal NewNumericLiteral(Taltevan.SQL.Compiler.NumericLiteral item)
        {
            return new Literal.NumericLiteral(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNumericLiteral
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 4;
            }
        }

        /// <summary>
        /// Wraps a DateTime under tag 5; equality and ordering later follow DateTime's own rules
        /// through FSharp.Core's generic comparer.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        public static Literal NewDateTimeLiteral(DateTime item)
        {
            return new Literal.DateTimeLiteral(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDateTimeLiteral
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 5;
            }
        }

        /// <summary>
        /// Wraps a DateTimeOffset under tag 6; DateTimeOffset equality and ordering compare the UTC
        /// instant, so two values with different offsets that name the same moment compare equal.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        public static Literal NewDateTimeOffsetLiteral(DateTimeOffset item)
        {
            return new Literal.DateTimeOffsetLiteral(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDateTimeOffsetLiteral
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 6;
            }
        }

        /// <summary>
        /// Raw case number from 0 to 6; it also fixes the cross-case sort order used by both
        /// CompareTo overloads.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }

        /// <summary>
        /// Used by the DebuggerDisplay attribute on this class and on every subclass to build the
        /// text shown in debugger windows, through FSharp.Core's structured %A formatting.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Literal, string>>(
                new PrintfFormat<FSharpFunc<Literal, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Formats the whole value, case name and payload, through FSharp.Core's %A printing rather
        /// than any hand-written text, so the output is for diagnostics and not for emitting SQL.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Literal, string>>(
                new PrintfFormat<FSharpFunc<Literal, string>, Unit, string, string, Literal>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders first by tag and then by payload within the same case; for example any boolean
        /// literal (tag 1) sorts before any string literal (tag 2) whatever their contents.
        /// </summary>
        public int CompareTo(Literal obj)
        {
            // A non-null literal sorts after a null reference, returning 1.
            if (this != null)
            {
                if (obj != null)
                {
                    int thisTag = _tag;
                    int otherTag = obj._tag;
                    // Only when both tags match is it valid to cast both sides to the same
                    // subclass below.
                    if (thisTag == otherTag)
                    {
                        switch (Tag)
                        {
                            // Null literals carry no payload, so two of them leave the switch and
                            // fall to the final return of 0.
                            case 0:
                                break;
                            case 1:
                                {
                                    Literal.BooleanLiteral booleanLiteral = (Literal.BooleanLiteral)this;
                                    Literal.BooleanLiteral booleanLiteral2 = (Literal.BooleanLiteral)obj;
                                    bool item = booleanLiteral.item;
                                    bool item2 = booleanLiteral2.item;
                                    // Maps false to 0 and true to 1, so false sorts before true;
                                    // for example false against true gives -1.
                                    int thisValue = item ? 1 : 0;
                                    int otherValue = item2 ? 1 : 0;
                                    if (thisValue < otherValue)
                                    {
                                        return -1;
                                    }
                                    return (thisValue > otherValue) ? 1 : 0;
                                }
                            case 2:
                                {
                                    Literal.StringLiteral stringLiteral = (Literal.StringLiteral)this;
                                    Literal.StringLiteral stringLiteral2 = (Literal.StringLiteral)obj;
                                    // Ordinal, culture-insensitive comparison of the UTF-16 code
                                    // units, so "B" sorts before "a"; a null string sorts before
                                    // any non-null one.
                                    return string.CompareOrdinal(stringLiteral.item, stringLiteral2.item);
                                }
                            case 3:
                                {
                                    Literal.BlobLiteral blobLiteral = (Literal.BlobLiteral)this;
                                    Literal.BlobLiteral blobLiteral2 = (Literal.BlobLiteral)obj;
                                    // Byte arrays are compared structurally by FSharp.Core's
                                    // generic comparer, not by reference.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(LanguagePrimitives.GenericComparer, blobLiteral.item, blobLiteral2.item);
                                }
                            case 4:
                                {
                                    Literal.NumericLiteral numericLiteral = (Literal.NumericLiteral)this;
                                    Literal.NumericLiteral numericLiteral2 = (Literal.NumericLiteral)obj;
                                    // Ordering inside the numeric case is delegated entirely to
                                    // the namespace-level NumericLiteral's comparer-taking
                                    // CompareTo.
                                    return numericLiteral.item.CompareTo(numericLiteral2.item, LanguagePrimitives.GenericComparer);
                                }
                            case 5:
                                {
                                    Literal.DateTimeLiteral dateTimeLiteral = (Literal.DateTimeLiteral)this;
                                    Literal.DateTimeLiteral dateTimeLiteral2 = (Literal.DateTimeLiteral)obj;
                                    // DateTime values are ordered through the generic comparer,
                                    // which uses DateTime's own ordering.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<DateTime>(LanguagePrimitives.GenericComparer, dateTimeLiteral.item, dateTimeLiteral2.item);
                                }
                            case 6:
                                {
                                    Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral = (Literal.DateTimeOffsetLiteral)this;
                                    Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral2 = (Literal.DateTimeOffsetLiteral)obj;
                                    // DateTimeOffset values are ordered by their UTC instant
                                    // through the generic comparer.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<DateTimeOffset>(LanguagePrimitives.GenericComparer, dateTimeOffsetLiteral.item, dateTimeOffsetLiteral2.item);
                                }
                            default:
                                {
                                    return 0;
                                }
                        }
                        return 0;
                    }
                    // Differing tags give their difference, so only the sign is meaningful; for
                    // example NullLiteral (0) against a DateTimeOffsetLiteral (6) returns -6, and
                    // the 0 to 6 range cannot overflow.
                    return thisTag - otherTag;
                }
                // Reached only when obj is null.
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Non-generic IComparable entry point; the direct cast throws InvalidCastException for a
        /// non-Literal argument, while a null argument falls through to the null handling of
        /// CompareTo(Literal).
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((Literal)obj);
        }

        /// <summary>
        /// Same ordering as CompareTo(Literal), except that the supplied comparer is passed down to
        /// the byte-array, numeric, DateTime and DateTimeOffset payload comparisons instead of the
        /// default generic comparer.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            // Direct cast, so an argument of another type throws InvalidCastException instead of
            // returning a result.
            Literal obj2 = (Literal)obj;
            if (this != null)
            {
                if (obj2 != null)
                {
                    int thisTag = _tag;
                    int otherTag = obj2._tag;
                    if (thisTag == otherTag)
                    {
                        switch (Tag)
                        {
                            case 0:
                                break;
                            case 1:
                                {
                                    Literal.BooleanLiteral booleanLiteral = (Literal.BooleanLiteral)this;
                                    Literal.BooleanLiteral booleanLiteral2 = (Literal.BooleanLiteral)obj2;
                                    bool item = booleanLiteral.item;
                                    bool item2 = booleanLiteral2.item;
                                    int thisValue = item ? 1 : 0;
                                    int otherValue = item2 ? 1 : 0;
                                    if (thisValue < otherValue)
                                    {
                                        return -1;
                                    }
                                    return (thisValue > otherValue) ? 1 : 0;
                                }
                            case 2:
                                {
                                    Literal.StringLiteral stringLiteral = (Literal.StringLiteral)this;
                                    Literal.StringLiteral stringLiteral2 = (Literal.StringLiteral)obj2;
                                    // String payloads ignore the supplied comparer and are always
                                    // compared ordinally, exactly as in CompareTo(Literal).
                                    return string.CompareOrdinal(stringLiteral.item, stringLiteral2.item);
                                }
                            case 3:
                                {
                                    Literal.BlobLiteral blobLiteral = (Literal.BlobLiteral)this;
                                    Literal.BlobLiteral blobLiteral2 = (Literal.BlobLiteral)obj2;
                                    // The caller's comparer decides how the two byte arrays are
                                    // ordered here.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(comp, blobLiteral.item, blobLiteral2.item);
                                }
                            case 4:
                                {
                                    Literal.NumericLiteral numericLiteral = (Literal.NumericLiteral)this;
                                    Literal.NumericLiteral numericLiteral2 = (Literal.NumericLiteral)obj2;
                                    // The numeric payload receives the same comparer so nested
                                    // comparisons follow the caller's rules.
                                    return numericLiteral.item.CompareTo(numericLiteral2.item, comp);
                                }
                            case 5:
                                {
                                    Literal.DateTimeLiteral dateTimeLiteral = (Literal.DateTimeLiteral)this;
                                    Literal.DateTimeLiteral dateTimeLiteral2 = (Literal.DateTimeLiteral)obj2;
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<DateTime>(comp, dateTimeLiteral.item, dateTimeLiteral2.item);
                                }
                            case 6:
                                {
                                    Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral = (Literal.DateTimeOffsetLiteral)this;
                                    Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral2 = (Literal.DateTimeOffsetLiteral)obj2;
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<DateTimeOffset>(comp, dateTimeOffsetLiteral.item, dateTimeOffsetLiteral2.item);
                                }
                            default:
                                {
                                    return 0;
                                }
                        }
                        return 0;
                    }
                    // Cross-case ordering ignores the comparer and uses the tag difference,
                    // matching the generic overload.
                    return thisTag - otherTag;
                }
                return 1;
            }
            if (obj2 != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Mixes the tag into each payload hash so equal payloads in different cases tend to hash
        /// apart; the payload hashes use the supplied comparer except for strings.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
            {
                return 0;
            }
            // Stays 0 for the null literal, which then leaves the switch and returns its tag, also
            // 0.
            int hash = 0;
            switch (Tag)
            {
                case 0:
                    break;
                case 1:
                    {
                        Literal.BooleanLiteral booleanLiteral = (Literal.BooleanLiteral)this;
                        // Seeds with the tag; for true, (1 << 6) + (1 >> 2) is 64, adding the
                        // payload 1 gives 65, and adding the constant gives -1640531462, while
                        // false gives -1640531463.
                        hash = 1;
                        hash = -1640531527 + ((booleanLiteral.item ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                        return hash;
                    }
                case 2:
                    {
                        Literal.StringLiteral stringLiteral = (Literal.StringLiteral)this;
                        hash = 2;
                        string text = stringLiteral.item;
                        // A null string hashes as 0, so a StringLiteral holding null still hashes
                        // without throwing.
                        int textHash = ((text != null) ? text.GetHashCode() : 0);
                        // Same mixing as the boolean case, with seed 2 contributing (2 << 6) + (2
                        // >> 2) = 128 to the string's hash.
                        hash = -1640531527 + ((textHash + ((hash << 6) + (hash >> 2))));
                        return hash;
                    }
                case 3:
                    {
                        Literal.BlobLiteral blobLiteral = (Literal.BlobLiteral)this;
                        hash = 3;
                        // The array is hashed through the supplied comparer, so equal contents
                        // give equal hashes even for different array objects.
                        hash = -1640531527 + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, blobLiteral.item) + ((hash << 6) + (hash >> 2))));
                        return hash;
                    }
                case 4:
                    {
                        Literal.NumericLiteral numericLiteral = (Literal.NumericLiteral)this;
                        hash = 4;
                        // The numeric payload supplies its own hash for the given comparer, which
                        // is then mixed with seed 4.
                        hash = -1640531527 + ((numericLiteral.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2))));
                        return hash;
                    }
                case 5:
                    {
                        Literal.DateTimeLiteral dateTimeLiteral = (Literal.DateTimeLiteral)this;
                        hash = 5;
                        // DateTime hash comes from the comparer, mixed with seed 5.
                        hash = -1640531527 + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DateTime>(comp, dateTimeLiteral.item) + ((hash << 6) + (hash >> 2))));
                        return hash;
                    }
                case 6:
                    {
                        Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral = (Literal.DateTimeOffsetLiteral)this;
                        hash = 6;
                        // DateTimeOffset hash comes from the comparer, mixed with seed 6; values
                        // equal as instants must hash alike for Equals to stay consistent.
                        hash = -1640531527 + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DateTimeOffset>(comp, dateTimeOffsetLiteral.item) + ((hash << 6) + (hash >> 2))));
                        return hash;
                    }
                default:
                    {
                        // Tags outside 0 to 6 are not produced by any constructor shown, so this
                        // branch just returns the tag.
                        return _tag;
                    }
            }
            // Reached only for tag 0, the null literal.
            return _tag;
        }

        /// <summary>
        /// Sealed so subclasses cannot break the hash contract; it uses FSharp.Core's generic
        /// equality comparer, which for byte arrays hashes by content and keeps the hash consistent
        /// with Equals.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Structural equality with a caller-supplied comparer; unlike CompareTo it uses the safe
        /// "as" cast, so an argument of another type simply returns false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this == null)
            {
                return obj == null;
            }
            // A null reference or a non-Literal object both end up as null here and are reported
            // unequal.
            Literal obj2 = obj as Literal;
            if (obj2 != null)
            {
                int thisTag = _tag;
                int otherTag = obj2._tag;
                if (thisTag == otherTag)
                {
                    switch (Tag)
                    {
                        // Two null literals share tag 0 and have no payload, so they fall to the
                        // true below.
                        case 0:
                            break;
                        case 1:
                            {
                                Literal.BooleanLiteral booleanLiteral = (Literal.BooleanLiteral)this;
                                Literal.BooleanLiteral booleanLiteral2 = (Literal.BooleanLiteral)obj2;
                                return booleanLiteral.item == booleanLiteral2.item;
                            }
                        case 2:
                            {
                                Literal.StringLiteral stringLiteral = (Literal.StringLiteral)this;
                                Literal.StringLiteral stringLiteral2 = (Literal.StringLiteral)obj2;
                                // Static string.Equals is ordinal and treats two null strings as
                                // equal.
                                return string.Equals(stringLiteral.item, stringLiteral2.item);
                            }
                        case 3:
                            {
                                Literal.BlobLiteral blobLiteral = (Literal.BlobLiteral)this;
                                Literal.BlobLiteral blobLiteral2 = (Literal.BlobLiteral)obj2;
                                // The supplied comparer compares the two byte arrays, so arrays
                                // with the same bytes are equal even when they are different
                                // objects.
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, blobLiteral.item, blobLiteral2.item);
                            }
                        case 4:
                            {
                                Literal.NumericLiteral numericLiteral = (Literal.NumericLiteral)this;
                                Literal.NumericLiteral numericLiteral2 = (Literal.NumericLiteral)obj2;
                                // The comparer is passed on to the namespace-level
                                // NumericLiteral's own Equals.
                                return numericLiteral.item.Equals(numericLiteral2.item, comp);
                            }
                        case 5:
                            {
                                Literal.DateTimeLiteral dateTimeLiteral = (Literal.DateTimeLiteral)this;
                                Literal.DateTimeLiteral dateTimeLiteral2 = (Literal.DateTimeLiteral)obj2;
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<DateTime>(comp, dateTimeLiteral.item, dateTimeLiteral2.item);
                            }
                        case 6:
                            {
                                Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral = (Literal.DateTimeOffsetLiteral)this;
                                Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral2 = (Literal.DateTimeOffsetLiteral)obj2;
                                // DateTimeOffset equality compares the UTC instant, so the same
                                // moment written with different offsets is equal here.
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<DateTimeOffset>(comp, dateTimeOffsetLiteral.item, dateTimeOffsetLiteral2.item);
                            }
                        default:
                            {
                                return true;
                            }
                    }
                    return true;
                }
                // Literals of different cases are never equal, even when their payloads look
                // alike.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Typed equality without an explicit comparer; its blob, DateTime and DateTimeOffset
        /// branches use FSharp.Core's ER generic equality, and the sealed Equals(object) routes
        /// here.
        /// </summary>
        public bool Equals(Literal obj)
        {
            if (this == null)
            {
                return obj == null;
            }
            if (obj != null)
            {
                int thisTag = _tag;
                int otherTag = obj._tag;
                if (thisTag == otherTag)
                {
                    switch (Tag)
                    {
                        // Two null literals are equal, falling through to the true after the
                        // switch.
                        case 0:
                            break;
                        case 1:
                            {
                                Literal.BooleanLiteral booleanLiteral = (Literal.BooleanLiteral)this;
                                Literal.BooleanLiteral booleanLiteral2 = (Literal.BooleanLiteral)obj;
                                return booleanLiteral.item == booleanLiteral2.item;
                            }
                        case 2:
                            {
                                Literal.StringLiteral stringLiteral = (Literal.StringLiteral)this;
                                Literal.StringLiteral stringLiteral2 = (Literal.StringLiteral)obj;
                                // Ordinal string equality, as in the comparer overload.
                                return string.Equals(stringLiteral.item, stringLiteral2.item);
                            }
                        case 3:
                            {
                                Literal.BlobLiteral blobLiteral = (Literal.BlobLiteral)this;
                                Literal.BlobLiteral blobLiteral2 = (Literal.BlobLiteral)obj;
                                // FSharp.Core's generic equality compares byte arrays by content,
                                // so two distinct arrays holding the same bytes make equal
                                // literals.
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<byte[]>(blobLiteral.item, blobLiteral2.item);
                            }
                        case 4:
                            {
                                Literal.NumericLiteral numericLiteral = (Literal.NumericLiteral)this;
                                Literal.NumericLiteral numericLiteral2 = (Literal.NumericLiteral)obj;
                                // Numeric equality is NumericLiteral's own. This overload calls
                                // its single-argument Equals, while the comparer overload calls
                                // Equals(other, comp).
                                return numericLiteral.item.Equals(numericLiteral2.item);
                            }
                        case 5:
                            {
                                Literal.DateTimeLiteral dateTimeLiteral = (Literal.DateTimeLiteral)this;
                                Literal.DateTimeLiteral dateTimeLiteral2 = (Literal.DateTimeLiteral)obj;
                                // DateTime equality as DateTime defines it, through FSharp.Core's
                                // generic equality.
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DateTime>(dateTimeLiteral.item, dateTimeLiteral2.item);
                            }
                        case 6:
                            {
                                Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral = (Literal.DateTimeOffsetLiteral)this;
                                Literal.DateTimeOffsetLiteral dateTimeOffsetLiteral2 = (Literal.DateTimeOffsetLiteral)obj;
                                // Same instant-based DateTimeOffset equality as in the comparer
                                // overload.
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DateTimeOffset>(dateTimeOffsetLiteral.item, dateTimeOffsetLiteral2.item);
                            }
                        default:
                            {
                                return true;
                            }
                    }
                    return true;
                }
                // Same-kind check failed: differing tags mean different cases.
                return false;
            }
            // A null argument is unequal to any literal.
            return false;
        }

        /// <summary>
        /// Sealed so every subclass shares one equality rule; a non-Literal or null argument
        /// returns false, and anything else defers to Equals(Literal).
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            Literal obj2 = obj as Literal;
            if (obj2 != null)
            {
                return Equals(obj2);
            }
            return false;
        }

        /// <summary>
        /// Tag-1 case; its constructor is internal, so instances come only from NewBooleanLiteral.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(BooleanLiteralDebugProxy))]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class BooleanLiteral : Literal
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool item;

            /// <summary>
            /// Fixes the tag at 1, the value the switches and IsBooleanLiteral expect for this
            /// subclass.
            /// </summary>
            [DebuggerNonUserCode]
            internal BooleanLiteral(bool item)
                : base(1)
            {
                this.item = item;
            }

            /// <summary>
            /// Public read-only view of the payload; the internal field is read directly by the
            /// equality, hash and comparison code.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public bool Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Tag-2 case holding a string that may be null.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(StringLiteralDebugProxy))]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class StringLiteral : Literal
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            /// <summary>
            /// Fixes the tag at 2, which every switch uses before casting to StringLiteral.
            /// </summary>
            [DebuggerNonUserCode]
            internal StringLiteral(string item)
                : base(2)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public string Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Tag-3 case holding a byte array; equality, hashing and ordering treat it by content, not
        /// by reference.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(BlobLiteralDebugProxy))]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class BlobLiteral : Literal
        {
            /// <summary>
            /// The array reference is kept as given, so the readonly modifier protects only the
            /// reference and not the bytes inside it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly byte[] item;

            /// <summary>
            /// Fixes the tag at 3 for the blob case.
            /// </summary>
            [DebuggerNonUserCode]
            internal BlobLiteral(byte[] item)
                : base(3)
            {
                this.item = item;
            }

            /// <summary>
            /// Returns the stored array itself, so a caller can change the bytes of an existing
            /// literal through it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public byte[] Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Tag-4 case; this nested class shares its simple name with the namespace-level
        /// NumericLiteral it wraps, so the payload type is always written fully qualified.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(NumericLiteralDebugProxy))]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class NumericLiteral : Literal
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly Taltevan.SQL.Compiler.NumericLiteral item;

            /// <summary>
            /// Fixes the tag at 4; the payload's own Equals, CompareTo and GetHashCode decide how
            /// numeric literals behave.
            /// </summary>
            [DebuggerNonUserCode]
            internal NumericLiteral(Taltevan.SQL.Compiler.NumericLiteral item)
                : base(4)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public Taltevan.SQL.Compiler.NumericLiteral Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Tag-5 case wrapping a DateTime.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(DateTimeLiteralDebugProxy))]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class DateTimeLiteral : Literal
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly DateTime item;

            /// <summary>
            /// Fixes the tag at 5 for the DateTime case.
            /// </summary>
            [DebuggerNonUserCode]
            internal DateTimeLiteral(DateTime item)
                : base(5)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            [DebuggerNonUserCode]
            public DateTime Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Tag-6 case wrapping a DateTimeOffset.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(DateTimeOffsetLiteralDebugProxy))]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class DateTimeOffsetLiteral : Literal
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly DateTimeOffset item;

            /// <summary>
            /// Fixes the tag at 6, the highest tag in use, which bounds the tag differences
            /// CompareTo can return.
            /// </summary>
            [DebuggerNonUserCode]
            internal DateTimeOffsetLiteral(DateTimeOffset item)
                : base(6)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            [DebuggerNonUserCode]
            public DateTimeOffset Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Debugger view for BooleanLiteral, named by its DebuggerTypeProxy attribute; it shows
        /// Item while the hidden internal field stays out of the debugger window.
        /// </summary>
        [SpecialName]
        internal class BooleanLiteralDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal BooleanLiteral _obj;

            [DebuggerNonUserCode]
            public BooleanLiteralDebugProxy(BooleanLiteral obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public bool Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for StringLiteral, exposing only its string payload.
        /// </summary>
        [SpecialName]
        internal class StringLiteralDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal StringLiteral _obj;

            [DebuggerNonUserCode]
            public StringLiteralDebugProxy(StringLiteral obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public string Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for BlobLiteral; Item returns the same array the literal holds.
        /// </summary>
        [SpecialName]
        internal class BlobLiteralDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal BlobLiteral _obj;

            [DebuggerNonUserCode]
            public BlobLiteralDebugProxy(BlobLiteral obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public byte[] Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for the nested NumericLiteral case, exposing the wrapped namespace-level
        /// NumericLiteral.
        /// </summary>
        [SpecialName]
        internal class NumericLiteralDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal NumericLiteral _obj;

            [DebuggerNonUserCode]
            public NumericLiteralDebugProxy(NumericLiteral obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public Taltevan.SQL.Compiler.NumericLiteral Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for DateTimeLiteral, exposing its DateTime payload.
        /// </summary>
        [SpecialName]
        internal class DateTimeLiteralDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal DateTimeLiteral _obj;

            [DebuggerNonUserCode]
            public DateTimeLiteralDebugProxy(DateTimeLiteral obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            [DebuggerNonUserCode]
            public DateTime Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for DateTimeOffsetLiteral, exposing its DateTimeOffset payload.
        /// </summary>
        [SpecialName]
        internal class DateTimeOffsetLiteralDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal DateTimeOffsetLiteral _obj;

            [DebuggerNonUserCode]
            public DateTimeOffsetLiteralDebugProxy(DateTimeOffsetLiteral obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            [DebuggerNonUserCode]
            public DateTimeOffset Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }
    }
}
