/*
 * Checks how names print and how they order.
 */
using Taltevan.SQL.Compiler;
using Xunit;
using static Make;

public class NameTests
{
    [Fact]
    public void QualifiedNamePrintsAndOrdersSchemaFirst()
    {
        Assert.Equal("main.users", new QualifiedObjectName(N("main"), N("users")).ToString());
        var az = new QualifiedObjectName(N("a"), N("z"));
        var ba = new QualifiedObjectName(N("b"), N("a"));
        var ab = new QualifiedObjectName(N("a"), N("b"));
        // The schema is compared before the object name: a.z sorts below b.a, and a.b then sorts
        // below a.z.
        Assert.True(az.CompareTo(ba) < 0);
        Assert.True(ab.CompareTo(az) < 0);
        Assert.Equal(new QualifiedObjectName(N("a"), N("z")), az);
    }

    [Fact]
    public void BindParameterPrintsWithAt()
    {
        // A named parameter prints with "@" in front of its name.
        Assert.Equal("@id", BindParameter.NewNamedParameter(N("id")).ToString());
    }
}
