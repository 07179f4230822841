/*
 * Models a foreign-key delete action as one of five fixed cases (SetNull, SetDefault, Cascade,
 * Restrict, NoAction), each a shared instance told apart only by an integer tag from 0 to 4. The
 * static case properties hand out those shared instances, and the Is* properties test the tag.
 * Ordering, hashing and equality all reduce to comparing tags, so values sort in declaration
 * order: SetNull < SetDefault < Cascade < Restrict < NoAction. Text for ToString and the debugger
 * comes from the F# core library's structured "%A" printf formatting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Taltevan.SQL.Compiler {
  [CompilationMapping(SourceConstructFlags.SumType)]
  [Serializable]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  public sealed class OnDeleteAction : IEquatable<OnDeleteAction>, IStructuralEquatable, IComparable<OnDeleteAction>, IComparable, IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// These instances are built once when the type initializes and returned by the case
    /// properties. Equality compares tags rather than references, so any other instance with the
    /// same tag still counts as equal.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly OnDeleteAction _unique_SetNull = new OnDeleteAction(0);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly OnDeleteAction _unique_SetDefault = new OnDeleteAction(1);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly OnDeleteAction _unique_Cascade = new OnDeleteAction(2);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly OnDeleteAction _unique_Restrict = new OnDeleteAction(3);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly OnDeleteAction _unique_NoAction = new OnDeleteAction(4);


    [DebuggerNonUserCode]
    internal OnDeleteAction(int _tag) {
      this._tag = _tag;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static OnDeleteAction SetNull {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get { return OnDeleteAction._unique_SetNull; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsSetNull {
      [DebuggerNonUserCode]
      get { return this.Tag == 0; }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static OnDeleteAction SetDefault {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get { return OnDeleteAction._unique_SetDefault; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsSetDefault {
      [DebuggerNonUserCode]
      get { return this.Tag == 1; }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static OnDeleteAction Cascade {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get { return OnDeleteAction._unique_Cascade; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsCascade {
      [DebuggerNonUserCode]
      get { return this.Tag == 2; }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static OnDeleteAction Restrict {
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get { return OnDeleteAction._unique_Restrict; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsRestrict {
      [DebuggerNonUserCode]
      get { return this.Tag == 3; }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static OnDeleteAction NoAction {
      [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
      get { return OnDeleteAction._unique_NoAction; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsNoAction {
      [DebuggerNonUserCode]
      get { return this.Tag == 4; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag {
      [DebuggerNonUserCode]
      get { return this._tag; }
    }
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() {
      // Gives the debugger the same "%A" structured rendering that ToString uses, with extra
      // format flags, so watch windows show the case.
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<OnDeleteAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }


    public override string ToString() {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<OnDeleteAction, string>, Unit, string, string, OnDeleteAction>("%+A")).Invoke(this);
    }


    /// <summary>
    /// A null argument sorts below any instance. Otherwise the result is the tag difference, so
    /// only its sign is meaningful. For example, Cascade (2) compared with SetNull (0) returns 2.
    /// Tags stay within 0–4, so the subtraction cannot overflow.
    /// </summary>
    public int CompareTo(OnDeleteAction obj) {
      if (this != null) {
        if (obj != null) {
          int thisTag = this._tag;
          int otherTag = obj._tag;
          if (thisTag == otherTag) {
            return 0;
          }
          return thisTag - otherTag;
        }
        return 1;
      } else {
        if (obj != null) {
          return -1;
        } else {
          return 0;
        }
      }
    }


    public int CompareTo(object obj) {
      // The cast throws InvalidCastException when obj is not an OnDeleteAction. A null obj passes
      // the cast and compares as smaller, giving 1.
      return this.CompareTo((OnDeleteAction)obj);
    }

    /// <summary>
    /// Uses the same tag ordering as the typed CompareTo, and the cast fails the same way for
    /// foreign types.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      OnDeleteAction other = (OnDeleteAction)obj;
      if (this != null) {
        if (other != null) {
          int thisTag = this._tag;
          int otherTag = other._tag;
          if (thisTag == otherTag) {
            return 0;
          }
          return thisTag - otherTag;
        }
        return 1;
      } else {
        if (other != null) {
          return -1;
        } else {
          return 0;
        }
      }
    }

    /// <summary>
    /// The hash is the tag itself, so the five cases hash to 0 through 4 and equal values always
    /// share a hash.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      if (this != null) {
        return this._tag;
      } else {
        return 0;
      }
    }

    public sealed override int GetHashCode() {
      // Goes through the structural overload so both hashing paths return the same number.
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Any obj that is not an OnDeleteAction, including null, makes this return false when called
    /// on an instance.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) {
      if (this != null) {
        OnDeleteAction other = obj as OnDeleteAction;
        if (other != null) {
          int thisTag = this._tag;
          int otherTag = other._tag;
          return thisTag == otherTag;
        } else {
          return false;
        }
      } else {
        return obj == null;
      }
    }


    /// <summary>
    /// Two instances are equal exactly when their tags match, whichever shared or separately built
    /// instance they are.
    /// </summary>
    public bool Equals(OnDeleteAction obj) {
      if (this != null) {
        if (obj != null) {
          int thisTag = this._tag;
          int otherTag = obj._tag;
          return thisTag == otherTag;
        } else {
          return false;
        }
      }
      return obj == null;
    }


    /// <summary>
    /// Checks the type first, so null or another type returns false before the typed tag comparison
    /// runs.
    /// </summary>
    public sealed override bool Equals(object obj) {
      OnDeleteAction other = obj as OnDeleteAction;
      if (other != null) {
        return this.Equals(other);
      }
      return false;
    }

  }
}
