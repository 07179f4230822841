/*
 * Checks equality and ordering of schema objects.
 */
using Taltevan.SQL.Compiler;
using Xunit;
using static Make;

public class SchemaTests
{
    [Fact]
    public void SchemaObjectsCompareCaseThenItem()
    {
        var table = SchemaObject.NewSchemaTable(new SchemaTable(Table("users"), Names("id", "name")));
        // Columns are held in sets, so the same columns in another order give an equal table with
        // the same hash.
        Assert.Equal(table, SchemaObject.NewSchemaTable(new SchemaTable(Table("users"), Names("name", "id"))));
        Assert.Equal(table.GetHashCode(), SchemaObject.NewSchemaTable(new SchemaTable(Table("users"), Names("id", "name"))).GetHashCode());
        Assert.NotEqual(table, SchemaObject.NewSchemaTable(new SchemaTable(Table("users"), Names("id"))));
        // A view with exactly the table's contents is still unequal, because the union case
        // differs.
        Assert.NotEqual(table, SchemaObject.NewSchemaView(new SchemaView(Table("users"), Names("id", "name"))));
    }

    [Fact]
    public void IndexesOrderByTableThenNameThenColumns()
    {
        SchemaIndex Index(string table, string name, params string[] columns) =>
            new SchemaIndex(Table(table), N(name), Names(columns));

        // The table is compared first, then the index name, then the columns, and each later field
        // is reached only on a tie.
        Assert.True(Index("a", "z", "x").CompareTo(Index("b", "a", "x")) < 0);
        Assert.True(Index("a", "a", "z").CompareTo(Index("a", "b", "a")) < 0);
        Assert.True(Index("a", "a", "x").CompareTo(Index("a", "a", "y")) < 0);
        Assert.Equal(0, Index("a", "a", "x").CompareTo(Index("a", "a", "x")));
    }
}
