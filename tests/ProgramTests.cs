/*
 * Runs the ParallelFor program's entry point with console output captured and checks the three
 * printed lines, then calls its private static obliczenia method by reflection to check that it
 * returns its argument.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    static readonly Type program = Assembly.Load("ParallelFor").GetType("ParallelFor.Program");

    [Fact]
    public void Main_prints_both_timings_and_their_real_ratio()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Console.Out is restored in finally, so output from later tests is not swallowed even if
        // Main throws.
        Console.SetOut(output);
        try { program.Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
        finally { Console.SetOut(console); }

        string[] lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(3, lines.Length);
        Assert.StartsWith("TT1: ", lines[0]);
        Assert.StartsWith("TT2: ", lines[1]);
        int t1 = int.Parse(lines[0].Substring("TT1: ".Length));
        int t2 = int.Parse(lines[1].Substring("TT2: ".Length));
        // The expected text uses the same double-to-string conversion, so t1=300 and t2=200 give
        // "Przyspieszenie: 1.5".
        Assert.Equal("Przyspieszenie: " + (double)t1 / t2, lines[2]);
    }

    [Theory]
    [InlineData(0.0)]
    [InlineData(0.5)]
    [InlineData(0.999)]
    public void Obliczenia_keeps_values_from_zero_to_one(double argument)
    {
        var obliczenia = program.GetMethod("obliczenia", BindingFlags.NonPublic | BindingFlags.Static);
        // A tolerance of 1e-9 lets tiny floating-point drift pass.
        Assert.Equal(argument, (double)obliczenia.Invoke(null, new object[] { argument }), 1e-9);
    }
}
