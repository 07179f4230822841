/*
 * Defines two closed sets of SQL operator kinds, unary operators and similarity operators, each as
 * a sealed class whose cases are shared instances told apart by an integer tag. Callers get a case
 * through its static property and test it with the matching Is property or the Tag value.
 * Equality, hashing and ordering all read only the tag, so two values are equal exactly when their
 * tags match, and they sort in tag order 0, 1, 2. Text forms come from F# structured printf
 * formatting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler {
  /// <summary>
  /// Unary operator kinds: Negative has tag 0, Not has tag 1 and BitNot has tag 2. This tag order
  /// fixes the sort order that CompareTo produces.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
  [global::System.Serializable]
  [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
  public sealed class UnaryOperator : IEquatable<UnaryOperator>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Taltevan.SQL.Compiler.UnaryOperator>, global::System.IComparable, IStructuralComparable {
    /// <summary>
    /// Case discriminator, set once in the constructor. Every comparison, equality test and hash in
    /// this class reads only this value.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    /// <summary>
    /// Internal, so outside the assembly cases come only from the static properties. Equality does
    /// not depend on reference identity, so an instance built here with an existing tag still
    /// equals that case's shared instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal UnaryOperator(int _tag) {
      this._tag = _tag;
    }
    /// <summary>
    /// Shared instance for the tag-0 case, created once at type initialization and returned by
    /// every read of Negative.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::Taltevan.SQL.Compiler.UnaryOperator _unique_Negative = new global::Taltevan.SQL.Compiler.UnaryOperator(0);
    /// <summary>
    /// Returns the same object on each call, so values taken from this property are also
    /// reference-equal to each other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static @UnaryOperator Negative {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      get {
        return @_unique_Negative;
      }
    }
    /// <summary>
    /// True for tag 0. It gives the same answer as Equals(Negative), because equality also compares
    /// only tags.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public @Boolean IsNegative {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get {
        return (this.Tag) == (0);
      }
    }
    /// <summary>
    /// Tag 1 is the one case for which IsLogicalOperator returns true.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::Taltevan.SQL.Compiler.UnaryOperator _unique_Not = new global::Taltevan.SQL.Compiler.UnaryOperator(1);
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static @UnaryOperator Not {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      get {
        return @_unique_Not;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public @Boolean IsNot {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get {
        return (this.Tag) == (1);
      }
    }
    /// <summary>
    /// Tag 2 is the highest UnaryOperator tag, so BitNot sorts after Negative and Not.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::Taltevan.SQL.Compiler.UnaryOperator _unique_BitNot = new global::Taltevan.SQL.Compiler.UnaryOperator(2);
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static @UnaryOperator BitNot {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      get {
        return @_unique_BitNot;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public @Boolean IsBitNot {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get {
        return (this.Tag) == (2);
      }
    }
    /// <summary>
    /// Public view of _tag. The Is properties compare against it, so 0, 1 and 2 map to Negative,
    /// Not and BitNot.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public @Int32 Tag {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get {
        return this._tag;
      }
    }
    /// <summary>
    /// Backs the class's DebuggerDisplay attribute. It uses the "%+0.8A" F# format rather than the
    /// "%+A" format used by ToString.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal @Object __DebugDisplay() {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.UnaryOperator, global::System.String>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.UnaryOperator, global::System.String>, global::Microsoft.FSharp.Core.Unit, global::System.String, global::System.String, global::System.String>("%+0.8A")).Invoke(this);
    }
    /// <summary>
    /// Renders the case through F# "%+A" structured formatting. The debugger view uses a separate
    /// format.
    /// </summary>
    public override @String ToString() {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.UnaryOperator, global::System.String>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.UnaryOperator, global::System.String>, global::Microsoft.FSharp.Core.Unit, global::System.String, global::System.String, global::Taltevan.SQL.Compiler.UnaryOperator>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Orders by tag difference: Negative (0) against BitNot (2) gives -2, and Not against Not
    /// gives 0. Only the sign carries meaning, and tags stay within 0..2, so the subtraction cannot
    /// overflow. A null argument sorts before any case and gives 1.
    /// </summary>
    public @Int32 CompareTo(global::Taltevan.SQL.Compiler.UnaryOperator obj) {
      if (this != null) {
        if (obj != null) {
          var tag1 = this._tag;
          var tag2 = obj._tag;
          if ((tag1) == (tag2))
            return 0;
          return (tag1) - (tag2);
        }
        else {
          return 1;
        }
      }
      else {
        if (obj != null) {
          return -1;
        }
        else {
          return 0;
        }
      }
    }
    /// <summary>
    /// Casts the argument directly, so an object of another type throws InvalidCastException. Null
    /// becomes a null operator and gives 1.
    /// </summary>
    public @Int32 CompareTo(@Object obj) {
      return CompareTo(((global::Taltevan.SQL.Compiler.UnaryOperator)(obj)));
    }
    /// <summary>
    /// Does not consult the comparer argument. The result matches the typed CompareTo, including
    /// the cast failure for objects of other types.
    /// </summary>
    public @Int32 CompareTo(@Object obj, global::System.Collections.IComparer comp) {
      UnaryOperator other = ((global::Taltevan.SQL.Compiler.UnaryOperator)(obj));
      if (this != null) {
        if (other != null) {
          var tag1 = this._tag;
          var tag2 = other._tag;
          if ((tag1) == (tag2))
            return 0;
          return (tag1) - (tag2);
        }
        else {
          return 1;
        }
      }
      else {
        if (other != null) {
          return -1;
        }
        else {
          return 0;
        }
      }
    }
    /// <summary>
    /// The hash is the tag itself (Negative 0, Not 1, BitNot 2), which keeps hashing consistent
    /// with tag-based equality. The comparer is ignored.
    /// </summary>
    public @Int32 GetHashCode(global::System.Collections.IEqualityComparer comp) {
      if (this != null) {
        return this._tag;
      }
      else {
        return 0;
      }
    }
    /// <summary>
    /// Passes F#'s generic equality comparer to the structural overload, so both hash paths return
    /// the same tag value.
    /// </summary>
    public sealed override @Int32 GetHashCode() {
      return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Uses an 'as' test rather than a cast, so an object of another type, or null, returns false
    /// instead of throwing.
    /// </summary>
    public @Boolean Equals(@Object obj, global::System.Collections.IEqualityComparer comp) {
      if (this != null) {
        UnaryOperator other = obj as global::Taltevan.SQL.Compiler.UnaryOperator;
        if (other != null) {
          var tag1 = this._tag;
          var tag2 = other._tag;
          return (tag1) == (tag2);
        }
        else {
          return false;
        }
      }
      else {
        return obj == null;
      }
    }
    /// <summary>
    /// Only Not counts as logical.
    /// </summary>
    public @Boolean IsLogicalOperator => this.IsNot;
    /// <summary>
    /// Returns true exactly when both tags match. A null argument gives false.
    /// </summary>
    public @Boolean Equals(global::Taltevan.SQL.Compiler.UnaryOperator obj) {
      if (this != null) {
        if (obj != null) {
          var tag1 = this._tag;
          var tag2 = obj._tag;
          return (tag1) == (tag2);
        }
        else {
          return false;
        }
      }
      else {
        return obj == null;
      }
    }
    /// <summary>
    /// Sends any object through the typed Equals after an 'as' test. Objects that are not
    /// UnaryOperator, and null, give false.
    /// </summary>
    public sealed override @Boolean Equals(@Object obj) {
      {
        UnaryOperator other = obj as UnaryOperator;
        if (other != null) return Equals(other);
        else return false;
      }
    }
  }

  /// <summary>
  /// Similarity operator kinds: Like has tag 0, Match has tag 1 and Regexp has tag 2. The class
  /// follows the UnaryOperator pattern of shared case instances with equality, hashing and ordering
  /// based only on the tag.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
  [global::System.Serializable]
  [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
  public sealed class SimilarityOperator : IEquatable<SimilarityOperator>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Taltevan.SQL.Compiler.SimilarityOperator>, global::System.IComparable, IStructuralComparable {
    /// <summary>
    /// Discriminator for the three cases and the only input to Equals, GetHashCode and CompareTo
    /// below.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    /// <summary>
    /// Internal constructor, so outside the assembly cases come only from Like, Match and Regexp.
    /// Equality compares tags rather than references.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal SimilarityOperator(int _tag) {
      this._tag = _tag;
    }
    /// <summary>
    /// Shared tag-0 instance returned by Like. The Match and Regexp fields below hold tags 1 and 2
    /// in the same way.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::Taltevan.SQL.Compiler.SimilarityOperator _unique_Like = new global::Taltevan.SQL.Compiler.SimilarityOperator(0);
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static @SimilarityOperator Like {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      get {
        return @_unique_Like;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public @Boolean IsLike {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get {
        return (this.Tag) == (0);
      }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::Taltevan.SQL.Compiler.SimilarityOperator _unique_Match = new global::Taltevan.SQL.Compiler.SimilarityOperator(1);
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static @SimilarityOperator Match {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      get {
        return @_unique_Match;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public @Boolean IsMatch {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get {
        return (this.Tag) == (1);
      }
    }
    /// <summary>
    /// Tag 2 is the highest SimilarityOperator tag, so Regexp sorts after Like and Match.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::Taltevan.SQL.Compiler.SimilarityOperator _unique_Regexp = new global::Taltevan.SQL.Compiler.SimilarityOperator(2);
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static @SimilarityOperator Regexp {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      get {
        return @_unique_Regexp;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public @Boolean IsRegexp {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get {
        return (this.Tag) == (2);
      }
    }
    /// <summary>
    /// Exposes _tag. IsLike, IsMatch and IsRegexp each compare it against their fixed value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public @Int32 Tag {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get {
        return this._tag;
      }
    }
    /// <summary>
    /// Debugger text for the DebuggerDisplay attribute, formatted with "%+0.8A".
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal @Object __DebugDisplay() {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.SimilarityOperator, global::System.String>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.SimilarityOperator, global::System.String>, global::Microsoft.FSharp.Core.Unit, global::System.String, global::System.String, global::System.String>("%+0.8A")).Invoke(this);
    }
    public override @String ToString() {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.SimilarityOperator, global::System.String>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Taltevan.SQL.Compiler.SimilarityOperator, global::System.String>, global::Microsoft.FSharp.Core.Unit, global::System.String, global::System.String, global::Taltevan.SQL.Compiler.SimilarityOperator>("%+A")).Invoke(this);
    }
    /// <summary>
    /// The order comes from tag subtraction: Like against Regexp is 0 - 2 = -2, and Regexp against
    /// Match is 2 - 1 = 1. A null argument gives 1.
    /// </summary>
    public @Int32 CompareTo(global::Taltevan.SQL.Compiler.SimilarityOperator obj) {
      if (this != null) {
        if (obj != null) {
          var tag1 = this._tag;
          var tag2 = obj._tag;
          if ((tag1) == (tag2))
            return 0;
          return (tag1) - (tag2);
        }
        else {
          return 1;
        }
      }
      else {
        if (obj != null) {
          return -1;
        }
        else {
          return 0;
        }
      }
    }
    /// <summary>
    /// Direct cast: an object that is not a SimilarityOperator throws InvalidCastException, while
    /// null compares as 1.
    /// </summary>
    public @Int32 CompareTo(@Object obj) {
      return CompareTo(((global::Taltevan.SQL.Compiler.SimilarityOperator)(obj)));
    }
    /// <summary>
    /// Ignores the comparer and repeats the typed comparison on the cast value.
    /// </summary>
    public @Int32 CompareTo(@Object obj, global::System.Collections.IComparer comp) {
      SimilarityOperator other = ((global::Taltevan.SQL.Compiler.SimilarityOperator)(obj));
      if (this != null) {
        if (other != null) {
          var tag1 = this._tag;
          var tag2 = other._tag;
          if ((tag1) == (tag2))
            return 0;
          return (tag1) - (tag2);
        }
        else {
          return 1;
        }
      }
      else {
        if (other != null) {
          return -1;
        }
        else {
          return 0;
        }
      }
    }
    /// <summary>
    /// Returns the tag (Like 0, Match 1, Regexp 2), so equal values hash alike. The comparer is not
    /// used.
    /// </summary>
    public @Int32 GetHashCode(global::System.Collections.IEqualityComparer comp) {
      if (this != null) {
        return this._tag;
      }
      else {
        return 0;
      }
    }
    /// <summary>
    /// Goes through the structural overload, so the hash is the tag no matter which comparer is
    /// passed.
    /// </summary>
    public sealed override @Int32 GetHashCode() {
      return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// The 'as' test means objects of other types, and null, return false rather than throwing.
    /// </summary>
    public @Boolean Equals(@Object obj, global::System.Collections.IEqualityComparer comp) {
      if (this != null) {
        SimilarityOperator other = obj as global::Taltevan.SQL.Compiler.SimilarityOperator;
        if (other != null) {
          var tag1 = this._tag;
          var tag2 = other._tag;
          return (tag1) == (tag2);
        }
        else {
          return false;
        }
      }
      else {
        return obj == null;
      }
    }
    /// <summary>
    /// Two SimilarityOperator values are equal exactly when their tags match. A null argument gives
    /// false.
    /// </summary>
    public @Boolean Equals(global::Taltevan.SQL.Compiler.SimilarityOperator obj) {
      if (this != null) {
        if (obj != null) {
          var tag1 = this._tag;
          var tag2 = obj._tag;
          return (tag1) == (tag2);
        }
        else {
          return false;
        }
      }
      else {
        return obj == null;
      }
    }
    /// <summary>
    /// Null and objects of other types fail the 'as' test and return false. Otherwise the tags
    /// decide.
    /// </summary>
    public sealed override @Boolean Equals(@Object obj) {
      {
        SimilarityOperator other = obj as SimilarityOperator;
        if (other != null) return Equals(other);
        else return false;
      }
    }
  }
}
