/*
 * Checks DotNetEx's Path type, which converts implicitly from strings, and its nested exception
 * text.
 */
using System;
using DotNetEx.IO;
using DotNetEx.String;
using Xunit;

public class DotNetExTests
{
    [Fact]
    public void PathConvertsBetweenRelativeAndAbsolute()
    {
        Path from = "/work/a/b";
        // From /work/a/b, two levels up reach /work, then down to c/d.txt.
        Assert.Equal("../../c/d.txt", from.RelationTo("/work/c/d.txt").ToRelativeFilePath());
        Assert.Equal("/work/a", from.Intersect("/work/a/x").ToString());
        Assert.Equal("/work/b/c.txt", new Path("/work/./a/../b/c.txt").ToAbsoluteSystemFilePath());
        // Dot segments and doubled slashes are folded away; the directory form ends with a slash.
        Assert.Equal("/work/b/", new Path("/work//b").ToSystemDirectoryPath());
    }

    [Fact]
    public void AssignedParentKeepsEveryElementOfTheValue()
    {
        var file = new Path("/work/a/b.txt");
        file.Parent = new Path("x/y");
        // The file keeps its leading root, so the relative x/y takes the place of work/a under it.
        Assert.Equal("/x/y/b.txt", file.ToString());
    }

    [Fact]
    public void PathOfDifferentRootsShareNothing()
    {
        // An absolute and a relative path have no common start, so the result is empty.
        Assert.True(new Path("/a/b").Intersect("c/d").IsEmpty);
    }

    [Fact]
    public void NestedExceptionTextIndentsEachInnerLevel()
    {
        var text = new InvalidOperationException("outer", new ArgumentException("inner")).ToNestedMultilineString();
        var lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        Assert.Contains("Message:outer", lines);
        Assert.Contains("InnerException:", lines);
        Assert.Contains("\tMessage:inner", lines);
        // Each inner level is one tab deeper, and the innermost ends with InnerException:Nothing.
        Assert.Contains("\tInnerException:Nothing", lines);
    }
}
