using System;
using System.Collections.Generic;
using System.Linq;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Taltevan.SQL.Compiler;

// A caller of the library: builds a small tree with its types and prints what each part gives.
static WithSource<T> Src<T>(T value) => new WithSource<T>(new Position("example.sql", 0, 1, 1), value);
static CompoundTerm<string, string> Term(string info) => new CompoundTerm<string, string>(info);
// Builds an F# curried function out of two converters, so Op("add") applied to "A" and then to "B"
// yields "add(A, B)". Each result names its function, so the printed fold shows which function was
// applied at each level and how the calls nest.
static FSharpFunc<string, FSharpFunc<string, string>> Op(string name) =>
    FSharpFunc<string, FSharpFunc<string, string>>.FromConverter(
        left => FSharpFunc<string, string>.FromConverter(right => $"{name}({left}, {right})"));

var users = new QualifiedObjectName(new Name("main"), new Name("users"));

// (A UNION ALL B) EXCEPT C
var unionAll = CompoundExprCore<string, string>.NewUnionAll(
    Src(CompoundExprCore<string, string>.NewCompoundTerm(Term("A"))), Term("B"));
// In both calls here the left operand is a wrapped expression and the right one is a bare term, so
// the tree leans left.
var except = CompoundExprCore<string, string>.NewExcept(Src(unionAll), Term("C"));
Console.WriteLine($"MergeInfo of (A UNION ALL B) EXCEPT C: {except.MergeInfo(Op("add"), Op("unknown"))}");

var select = Stmt<string, string>.NewSelectStmt(Src(new SelectStmtCore<string, string>(Src(except))));
var delete = Stmt<string, string>.NewDeleteStmt(
    new DeleteStmt<string, string>(users, FSharpOption<Expr<string, string>>.None));
var core = TotalStmt<string, string>.NewCoreStmt(select);
// The vendor body holds one delete and then the same select twice. Its count prints beside that of
// the core statement, which holds that select once.
var vendor = TotalStmt<string, string>.NewVendorStmt(new VendorStmt<string, string>(
    new Name("vacuum"), FSharpOption<FSharpList<Stmt<string, string>>>.Some(ListModule.OfArray(new[] { delete, select, select }))));
Console.WriteLine($"Select statements: core select {core.SelectStmts().Count()}, vendor statement {vendor.SelectStmts().Count()}");

Console.WriteLine($"Table: {users}, parameter: {BindParameter.NewNamedParameter(new Name("id"))}");
var literals = new List<Literal>
{
    Literal.NewStringLiteral("text"),
    Literal.NewNumericLiteral(NumericLiteral.NewIntegerLiteral(42)),
    Literal.NullLiteral,
    Literal.NewBooleanLiteral(false),
};
// Sorts the list in place with the default comparer, so the order comes from Literal's own
// comparison.
literals.Sort();
Console.WriteLine("Literals sorted: " + string.Join(", ", literals.Select(l => l.ToString())));

// Each call builds a new tree. The checks below therefore compare distinct instances by value, and
// the two trees differ only in the default literal.
Stmt<string, string> AddDefault(ulong value) => Stmt<string, string>.NewAlterTableStmt(new AlterTableStmt<string, string>(
    users, AlterTableAlteration<string, string>.NewAddDefault(new Name("age"),
        Expr<string, string>.NewLiteralExpr(Literal.NewNumericLiteral(NumericLiteral.NewIntegerLiteral(value))))));
Console.WriteLine($"ALTER TABLE equal to the same: {AddDefault(0).Equals(AddDefault(0))}, to another default: {AddDefault(0).Equals(AddDefault(1))}");

// Scalar adds no equality of its own, so both checks use what FunctionType provides. The second
// pair differs only in its parameter count.
Console.WriteLine($"abs(INT) equals abs(INT): {new Scalar("abs", Scalar.Int).Equals(new Scalar("abs", Scalar.Int))}, " +
    $"abs(INT, INT): {new Scalar("abs", Scalar.Int).Equals(new Scalar("abs", Scalar.Int, Scalar.Int))}");

Console.WriteLine(select);

/// <summary>
/// The caller's part: an idempotent scalar function returning INT.
/// </summary>
class Scalar : FunctionType
{
    /// <summary>
    /// Because the parameter list is params, a call with no parameters passes an empty array. The
    /// return type is always Int and the flag is always true.
    /// </summary>
    public Scalar(string name, params FunctionTermType[] parameters)
        : base(new Name(name), parameters, Int, true)
    {
    }

    public static readonly FunctionTermType Int = new FunctionTermType(new Name("INT"), FSharpOption<FunctionTermVarArg>.None);

    /// <summary>
    /// Returns None whatever the arguments, so a Scalar never acts as an aggregate.
    /// </summary>
    public override FSharpOption<AggregateType> Aggregate<t, e>(FunctionArguments<t, e> args) => FSharpOption<AggregateType>.None;
}
