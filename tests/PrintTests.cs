/*
 * Checks the F# "%+A" printing of records and unions.
 */
using Microsoft.FSharp.Core;
using Taltevan.SQL.Compiler;
using Xunit;
using static Make;

public class PrintTests
{
    [Fact]
    public void RecordsAndUnionsPrintTheirCasesAndFields()
    {
        // A record prints in braces with its field names.
        Assert.Equal("{ CanDropColumnWithDefaultValue = true }", new BackendCharacteristics(true).ToString());
        Assert.Contains("AutoIncrement = true", new PrimaryKeyClause(OrderDirection.Descending, true).ToString());
        var index = new SchemaIndex(Table("users"), N("by_name"), Names("name"));
        Assert.Contains("IndexName = by_name", index.ToString());
        // A union case prints its case name before its contents.
        Assert.StartsWith("SchemaIndex", SchemaObject.NewSchemaIndex(index).ToString());
        Assert.Contains("DropColumn", AlterTableAlteration<string, string>.NewDropColumn(N("age")).ToString());
        Assert.StartsWith("CoreStmt", TotalStmt<string, string>.NewCoreStmt(Delete("users")).ToString());

        var a = CompoundExprCore<string, string>.NewCompoundTerm(new CompoundTerm<string, string>("A"));
        var unionAll = CompoundExprCore<string, string>.NewUnionAll(Src(a), new CompoundTerm<string, string>("B"));
        Assert.StartsWith("UnionAll", unionAll.ToString());
        // Printing reaches through nested WithSource and union values.
        var select = Stmt<string, string>.NewSelectStmt(Src(new SelectStmtCore<string, string>(Src(unionAll))));
        var printed = select.ToString();
        Assert.StartsWith("SelectStmt", printed);
        Assert.Contains("UnionAll", printed);
        // String payloads print inside quotes.
        Assert.Contains("Info = \"A\"", printed);
        Assert.Contains("Info = \"B\"", printed);
    }
}
