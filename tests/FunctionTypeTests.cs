/*
 * Checks that FunctionType equality covers the whole signature, and that the Aggregate answer is
 * left to the subclass. The nested Function class fixes the return type to INT and reports itself
 * as an aggregate only when its flag is set.
 */
using Microsoft.FSharp.Core;
using Taltevan.SQL.Compiler;
using Xunit;
using static Make;

public class FunctionTypeTests
{
    /// <summary>
    /// Neither term type takes variadic arguments. Because INT and TEXT differ by name, they make
    /// signatures that differ.
    /// </summary>
    static readonly FunctionTermType Integer = new FunctionTermType(N("INT"), FSharpOption<FunctionTermVarArg>.None);
    static readonly FunctionTermType Text = new FunctionTermType(N("TEXT"), FSharpOption<FunctionTermVarArg>.None);

    /// <summary>
    /// The caller's part: a scalar function or, with aggregate set, an aggregate.
    /// </summary>
    class Function : FunctionType
    {
        readonly bool aggregate;

        public Function(string name, bool idem, bool aggregate, params FunctionTermType[] parameters)
            : base(N(name), parameters, Integer, idem)
        {
            this.aggregate = aggregate;
        }

        public override FSharpOption<AggregateType> Aggregate<t, e>(FunctionArguments<t, e> args) =>
            aggregate ? FSharpOption<AggregateType>.Some(new AggregateType(args.Distinct)) : FSharpOption<AggregateType>.None;
    }

    class ErasedFunction : Function
    {
        public ErasedFunction() : base("abs", true, false, Integer) { }

        public override bool Erased => true;
    }

    [Fact]
    public void FunctionsEqualOnlyWithTheSameSignature()
    {
        var abs = new Function("abs", true, false, Integer);
        Assert.Equal(abs, new Function("abs", true, false, Integer));
        Assert.NotEqual(abs, new Function("abs", true, false, Text));
        Assert.NotEqual(abs, new Function("abs", true, false, Integer, Integer));
        Assert.NotEqual(abs, new Function("abs", false, false, Integer));
        Assert.NotEqual(abs, new Function("sign", true, false, Integer));
        // ErasedFunction has the same name, parameter and idem value as abs, yet it is unequal to
        // it. This shows that Erased takes part in equality.
        Assert.False(abs.Equals(new ErasedFunction()));
        // The set keeps only one element, which shows that equal functions also hash alike.
        Assert.Single(new System.Collections.Generic.HashSet<FunctionType> { abs, new Function("abs", true, false, Integer) });
    }

    [Fact]
    public void AggregateAnswersAsTheSubclassDecides()
    {
        var args = new FunctionArguments<string, string>(true, List(Int(1)));
        var count = new Function("count", false, true, Integer).Aggregate(args);
        Assert.True(count.Value.AllowDistinct);
        // F# represents None as null in .NET, so a non-aggregate function's answer is checked with
        // Assert.Null.
        Assert.Null(new Function("abs", true, false, Integer).Aggregate(args));
    }
}
