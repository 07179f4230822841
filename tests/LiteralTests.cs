/*
 * Checks the ordering and equality rules of the literal types.
 */
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Taltevan.SQL.Compiler;
using Xunit;

public class LiteralTests
{
    [Fact]
    public void LiteralKindsSortByTagWithNullFirst()
    {
        var literals = new List<Literal>
        {
            Literal.NewNumericLiteral(NumericLiteral.NewIntegerLiteral(1)),
            Literal.NewStringLiteral("a"),
            Literal.NullLiteral,
            Literal.NewBooleanLiteral(true),
        };
        literals.Sort();
        // After sorting, the tags read 0, 1, 2 and 4, so literals order by union case, with
        // NullLiteral first and BooleanLiteral after StringLiteral.
        Assert.Equal(new[] { 0, 1, 2, 4 }, literals.ConvertAll(l => l.Tag));
    }

    [Fact]
    public void NaNEqualsItselfOnlyUnderTheTypedEquals()
    {
        var nan = NumericLiteral.NewFloatLiteral(double.NaN);
        var otherNaN = NumericLiteral.NewFloatLiteral(double.NaN);
        // The typed Equals treats NaN as equal to NaN.
        Assert.True(nan.Equals(otherNaN));
        // The comparer-based Equals uses partial-equivalence semantics, under which NaN is unequal
        // to itself.
        Assert.False(nan.Equals((object)otherNaN, LanguagePrimitives.GenericEqualityComparer));
    }

    [Fact]
    public void BlobsCompareByContent()
    {
        var blob = Literal.NewBlobLiteral(new byte[] { 1, 2 });
        var same = Literal.NewBlobLiteral(new byte[] { 1, 2 });
        // Byte arrays are compared element by element, so separate arrays with the same bytes are
        // equal and hash alike.
        Assert.Equal(blob, same);
        Assert.Equal(blob.GetHashCode(), same.GetHashCode());
        Assert.NotEqual(blob, Literal.NewBlobLiteral(new byte[] { 1, 3 }));
    }

    [Fact]
    public void SignedNumbersOrderBySignFirst()
    {
        var minusFive = new SignedNumericLiteral(-1, NumericLiteral.NewIntegerLiteral(5));
        var plusThree = new SignedNumericLiteral(1, NumericLiteral.NewIntegerLiteral(3));
        var plusFour = new SignedNumericLiteral(1, NumericLiteral.NewIntegerLiteral(4));
        // The sign is compared before the magnitude: -5 sorts below +3 even though 5 is greater
        // than 3.
        Assert.True(minusFive.CompareTo(plusThree) < 0);
        Assert.True(plusFour.CompareTo(plusThree) > 0);
    }
}
