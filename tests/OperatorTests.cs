/*
 * Checks operator flags and how clause values order.
 */
using Microsoft.FSharp.Core;
using Taltevan.SQL.Compiler;
using Xunit;

public class OperatorTests
{
    [Fact]
    public void OnlyNotIsLogical()
    {
        Assert.True(UnaryOperator.Not.IsLogicalOperator);
        Assert.False(UnaryOperator.Negative.IsLogicalOperator);
        Assert.False(UnaryOperator.BitNot.IsLogicalOperator);
    }

    [Fact]
    public void ClauseValuesOrderFieldByField()
    {
        Assert.True(OrderDirection.Ascending.CompareTo(OrderDirection.Descending) < 0);
        // Cascade sorts after SetNull, so enum-like cases order by their declared position rather
        // than alphabetically.
        Assert.True(OnDeleteAction.Cascade.CompareTo(OnDeleteAction.SetNull) > 0);

        var ascAuto = new PrimaryKeyClause(OrderDirection.Ascending, true);
        // The direction is compared first, so an Ascending clause sorts below a Descending one
        // whatever AutoIncrement holds.
        Assert.True(ascAuto.CompareTo(new PrimaryKeyClause(OrderDirection.Descending, false)) < 0);
        // When the directions match, AutoIncrement decides, with true above false.
        Assert.True(ascAuto.CompareTo(new PrimaryKeyClause(OrderDirection.Ascending, false)) > 0);

        var oneToFive = new FunctionTermVarArg(1, FSharpOption<int>.Some(5));
        // The minimum count is compared first, and 1 is below 2.
        Assert.True(oneToFive.CompareTo(new FunctionTermVarArg(2, FSharpOption<int>.None)) < 0);
        // When the minimums tie, the maximums decide, and Some 5 is above Some 3.
        Assert.True(oneToFive.CompareTo(new FunctionTermVarArg(1, FSharpOption<int>.Some(3))) > 0);
    }
}
