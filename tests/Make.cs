/*
 * Short builders that keep the test data readable.
 */
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Taltevan.SQL.Compiler;

/// <summary>
/// Short builders for the values the tests put together.
/// </summary>
static class Make
{
    public static Name N(string value) => new Name(value);

    /// <summary>
    /// Every table built here lives in the "main" schema.
    /// </summary>
    public static QualifiedObjectName Table(string name) => new QualifiedObjectName(N("main"), N(name));

    /// <summary>
    /// All WithSource values get the same position, so equality between them depends only on their
    /// values.
    /// </summary>
    public static WithSource<T> Src<T>(T value) => new WithSource<T>(new Position("test.sql", 0, 1, 1), value);

    public static FSharpList<T> List<T>(params T[] items) => ListModule.OfArray(items);

    /// <summary>
    /// Names returns an F# set, which ignores the order and any duplicates of the names passed in.
    /// </summary>
    public static FSharpSet<Name> Names(params string[] names) => SetModule.OfArray(System.Array.ConvertAll(names, N));

    public static Expr<string, string> Int(ulong value) =>
        Expr<string, string>.NewLiteralExpr(Literal.NewNumericLiteral(NumericLiteral.NewIntegerLiteral(value)));

    /// <summary>
    /// Builds a SELECT whose body is one compound term carrying the given info string.
    /// </summary>
    public static Stmt<string, string> Select(string info) =>
        Stmt<string, string>.NewSelectStmt(Src(new SelectStmtCore<string, string>(
            Src(CompoundExprCore<string, string>.NewCompoundTerm(new CompoundTerm<string, string>(info))))));

    public static Stmt<string, string> Delete(string table) =>
        Stmt<string, string>.NewDeleteStmt(new DeleteStmt<string, string>(Table(table), FSharpOption<Expr<string, string>>.None));
}
