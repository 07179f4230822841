/*
 * Checks statement equality, the statements a TotalStmt yields, and the equality of ALTER TABLE
 * changes.
 */
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Taltevan.SQL.Compiler;
using Xunit;
using static Make;

public class StmtTests
{
    static TotalStmt<string, string> Vendor(FSharpOption<FSharpList<Stmt<string, string>>> imaginary) =>
        TotalStmt<string, string>.NewVendorStmt(new VendorStmt<string, string>(N("pragma"), imaginary));

    static Stmt<string, string> Alter(AlterTableAlteration<string, string> alteration) =>
        Stmt<string, string>.NewAlterTableStmt(new AlterTableStmt<string, string>(Table("users"), alteration));

    [Fact]
    public void StatementsOfOneKindCompareTheirPayloads()
    {
        // Two deletes of the same table are equal and hash alike. A different table or a different
        // statement kind breaks equality.
        Assert.Equal(Delete("users"), Delete("users"));
        Assert.Equal(Delete("users").GetHashCode(), Delete("users").GetHashCode());
        Assert.NotEqual(Delete("users"), Delete("orders"));
        var drop = Stmt<string, string>.NewDropObjectStmt(new DropObjectStmt<string>(Table("users")));
        Assert.NotEqual(Delete("users"), drop);
        // Statements of different kinds also compare unequal under the comparer-based Equals.
        Assert.False(drop.Equals((object)Delete("users"), LanguagePrimitives.GenericEqualityComparer));
    }

    [Fact]
    public void TotalStatementsYieldTheirCoreAndSelectStatements()
    {
        var select = TotalStmt<string, string>.NewCoreStmt(Select("A"));
        // A core statement yields itself from CoreStmts.
        Assert.Equal(new[] { Select("A") }, select.CoreStmts());
        // A SELECT also shows up once in SelectStmts.
        Assert.Single(select.SelectStmts());

        var delete = TotalStmt<string, string>.NewCoreStmt(Delete("users"));
        Assert.Single(delete.CoreStmts());
        // A DELETE is a core statement but yields no SELECT statements.
        Assert.Empty(delete.SelectStmts());

        var imaginary = Vendor(FSharpOption<FSharpList<Stmt<string, string>>>.Some(List(Delete("users"), Select("B"))));
        // A vendor statement with Some list yields every statement in that list, here two of them.
        Assert.Equal(2, imaginary.CoreStmts().Count());
        // SelectStmts yields the payload of each SelectStmt case, taken from its Item, rather than
        // the Stmt itself.
        Assert.Equal(((Stmt<string, string>.SelectStmt)Select("B")).Item, imaginary.SelectStmts().Single());

        // With None there is no list, so the vendor statement yields nothing.
        Assert.Empty(Vendor(FSharpOption<FSharpList<Stmt<string, string>>>.None).CoreStmts());
    }

    [Fact]
    public void AddDefaultNeedsBothColumnAndDefaultToMatch()
    {
        // AddDefault compares both the column name and the default expression, and a different
        // alteration case on the same column is unequal.
        var addDefault = Alter(AlterTableAlteration<string, string>.NewAddDefault(N("age"), Int(0)));
        Assert.Equal(addDefault, Alter(AlterTableAlteration<string, string>.NewAddDefault(N("age"), Int(0))));
        Assert.Equal(addDefault.GetHashCode(), Alter(AlterTableAlteration<string, string>.NewAddDefault(N("age"), Int(0))).GetHashCode());
        Assert.NotEqual(addDefault, Alter(AlterTableAlteration<string, string>.NewAddDefault(N("size"), Int(0))));
        Assert.NotEqual(addDefault, Alter(AlterTableAlteration<string, string>.NewAddDefault(N("age"), Int(1))));
        Assert.NotEqual(addDefault, Alter(AlterTableAlteration<string, string>.NewDropDefault(N("age"))));
    }

    [Fact]
    public void ColumnChangesCompareTheirPayloads()
    {
        AlterTableAlteration<string, string> Type(string type) =>
            AlterTableAlteration<string, string>.NewChangeType(new AlterTableChangeType<string>(N("age"), N(type)));
        AlterTableAlteration<string, string> Nullable(bool nullable) =>
            AlterTableAlteration<string, string>.NewChangeNullability(new AlterTableChangeNullability<string>(N("age"), nullable));
        AlterTableAlteration<string, string> Collation(string collation) =>
            AlterTableAlteration<string, string>.NewChangeCollation(new AlterTableChangeCollation<string>(N("age"), N(collation)));

        Assert.Equal(Type("int"), Type("int"));
        Assert.NotEqual(Type("int"), Type("text"));
        Assert.Equal(Nullable(true), Nullable(true));
        Assert.NotEqual(Nullable(true), Nullable(false));
        // For the collation change only the comparer-based Equals is checked: the same collation
        // is equal and a different one is not.
        Assert.True(Collation("nocase").Equals((object)Collation("nocase"), LanguagePrimitives.GenericEqualityComparer));
        Assert.False(Collation("nocase").Equals((object)Collation("binary"), LanguagePrimitives.GenericEqualityComparer));
    }
}
