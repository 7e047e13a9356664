// Tests: typed lines played through Kitchen.Main.
using System;
using System.IO;
using Xunit;

public class KitchenTests
{
    /// <summary>
    /// Each case compares only the tail of the output: what was printed for the last typed line,
    /// with anything written during its frames coming before the Chef line. In the first case, 25
    /// frames at the stub's 0.02 seconds each give 0.5 seconds of input.
    /// </summary>
    [Theory]
    [InlineData("1 0 25\nspace", "Chef 1.00 0.00 1 0 0\n")]
    [InlineData("0 1 25\nspace", "Ovo\nChef 0.00 1.00 0 1 0\nOvo(Clone) 0.00 1.10\n")]
    [InlineData("0 1 25\n1 0 50\nspace", "Leite\nChef 2.00 1.00 1 0 0\nLeite(Clone) 2.00 1.10\n")]
    [InlineData("0 1 25\n1 0 100\nspace", "Farinha\nChef 4.00 1.00 1 0 0\nFarinha(Clone) 4.00 1.10\n")]
    [InlineData("0 1 25\n1 0 150\nspace", "Chocolate\nChef 6.00 1.00 1 0 0\nChocolate(Clone) 6.00 1.10\n")]
    [InlineData("0 1 25\n1 0 200\nspace", "Cereja\nChef 8.00 1.00 1 0 0\nCereja(Clone) 8.00 1.10\n")]
    [InlineData("0 1 25\nspace\n1 0 50\nspace\nspace\nspace\n1 0 25", "Chef 2.96 1.00 1 0 1\nOvo(Clone) 1.96 1.10\nLeite(Clone) 2.96 1.10\n")]
    public void PlaysTypedLines(string typed, string printedLast)
    {
        // Main's loop stops when the reader runs out of lines, so the last line in typed is the
        // last one played.
        Console.SetIn(new StringReader(typed));
        var printed = new StringWriter();
        Console.SetOut(printed);
        Kitchen.Main();
        // EndsWith leaves the output printed for earlier lines unchecked.
        Assert.EndsWith(printedLast, printed.ToString());
    }
}
