/*
 * Checks how MergeInfo combines the info strings of a compound SELECT expression. The tests pass
 * two curried functions that print their name and their two operands, so each result string shows
 * which function joined which parts. Only UnionAll uses the "add" function; every other set
 * operator shown uses "unknown".
 */
using Microsoft.FSharp.Core;
using Taltevan.SQL.Compiler;
using Xunit;
using static Make;

public class CompoundTests
{
    static CompoundTerm<string, string> Term(string info) => new CompoundTerm<string, string>(info);

    /// <summary>
    /// Builds a curried F# function: for example, Named("add") applied to "A" and then to "B"
    /// returns "add(A, B)".
    /// </summary>
    static FSharpFunc<string, FSharpFunc<string, string>> Named(string name) =>
        FSharpFunc<string, FSharpFunc<string, string>>.FromConverter(
            left => FSharpFunc<string, string>.FromConverter(right => $"{name}({left}, {right})"));

    static string Merge(CompoundExprCore<string, string> expr) => expr.MergeInfo(Named("add"), Named("unknown"));

    [Fact]
    public void OnlyUnionAllAdds()
    {
        var a = CompoundExprCore<string, string>.NewCompoundTerm(Term("A"));
        var ab = CompoundExprCore<string, string>.NewUnionAll(Src(a), Term("B"));
        // The left operand is merged first, so the UnionAll inside the Except becomes add(A, B)
        // before unknown joins it with C.
        Assert.Equal("unknown(add(A, B), C)", Merge(CompoundExprCore<string, string>.NewExcept(Src(ab), Term("C"))));
        // A lone term returns its info as it is, with no function applied.
        Assert.Equal("A", Merge(a));

        var union = CompoundExprCore<string, string>.NewUnion(Src(a), Term("B"));
        var intersect = CompoundExprCore<string, string>.NewIntersect(Src(union), Term("C"));
        Assert.Equal("unknown(unknown(A, B), C)", Merge(intersect));
    }
}
