/*
 * Checks structural equality of expression nodes.
 */
using Taltevan.SQL.Compiler;
using Xunit;
using static Make;

public class ExprTests
{
    [Fact]
    public void UnaryExprsCompareOperatorAndOperand()
    {
        var negOne = new UnaryExpr<string, string>(UnaryOperator.Negative, Int(1));
        var sameNegOne = new UnaryExpr<string, string>(UnaryOperator.Negative, Int(1));
        // Equal operator and operand give equal nodes and equal hashes. Changing either one of
        // them is enough to break equality.
        Assert.Equal(negOne, sameNegOne);
        Assert.Equal(negOne.GetHashCode(), sameNegOne.GetHashCode());
        Assert.NotEqual(negOne, new UnaryExpr<string, string>(UnaryOperator.BitNot, Int(1)));
        Assert.NotEqual(negOne, new UnaryExpr<string, string>(UnaryOperator.Negative, Int(2)));
    }

    [Fact]
    public void ExprCasesNeverEqualEachOther()
    {
        var param = Expr<string, string>.NewBindParameterExpr(BindParameter.NewNamedParameter(N("id")));
        var text = Expr<string, string>.NewLiteralExpr(Literal.NewStringLiteral("id"));
        // A bind parameter and a string literal that carry the same text are different union
        // cases, so they are never equal.
        Assert.NotEqual(param, text);
        Assert.Equal(param, Expr<string, string>.NewBindParameterExpr(BindParameter.NewNamedParameter(N("id"))));
    }
}
