using System;
using System.IO;
using Xunit;

// Drives the example's own scene with its taps; the log is what the scripts and stand-ins print.
public class CalculatorTests
{
    private readonly StringWriter log = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with an empty log.
    /// </summary>
    public CalculatorTests() => Console.SetOut(log);

    /// <summary>
    /// Returns only the display after the final tap, or null when no taps are given.
    /// </summary>
    private static string Play(Scene scene, params string[] taps)
    {
        string shown = null;
        foreach (string tap in taps)
        {
            shown = scene.Tap(tap);
        }
        return shown;
    }

    private static string Play(params string[] taps) => Play(new Scene(), taps);

    [Fact]
    public void EntersFeetThenInchesAndDeletes()
    {
        Assert.Equal("5' 3\" [in]", Play("5", "in", "3", "4", "del"));
    }

    [Fact]
    public void Adds()
    {
        Assert.Equal("7' 3\" [ft]", Play("5", "in", "3", "+", "2", "="));
    }

    [Fact]
    public void SubtractsToThePositiveDifference()
    {
        // 2 feet minus 5' 6" is -3' 6", so the assertion expects the magnitude, 3' 6".
        Assert.Equal("3' 6\" [ft]", Play("2", "-", "5", "in", "6", "="));
    }

    [Fact]
    public void ChainsOperationsFromTheAnswer()
    {
        var scene = new Scene();
        Assert.Equal("10' 0\" [ft]", Play(scene, "5", "+", "3", "+", "2", "="));
        Assert.Equal("14' 0\" [ft]", Play(scene, "+", "4", "="));
        Assert.Equal("10' 0\" [ft]", Play(scene, "+", "-", "4", "="));
    }

    [Fact]
    public void ConvertsBothWays()
    {
        var scene = new Scene();
        // 5' 3" is 5 × 12 + 3 = 63 inches, and the feet display is left empty.
        Assert.Equal("' 63\" [in]", Play(scene, "5", "in", "3", "convert"));
        Assert.Equal("5' 3\" [in]", Play(scene, "convert"));
    }

    [Fact]
    public void ClearForgetsTheFirstOperand()
    {
        var scene = new Scene();
        Assert.Equal("' \" [ft]", Play(scene, "5", "+", "3", "clear"));
        Assert.Equal("2' \" [ft]", Play(scene, "2", "="));
    }

    [Fact]
    public void AdButtonPlaysTheAdAndHandlesItsResult()
    {
        var scene = new Scene();
        // Drops whatever the Start calls printed while the scene was built, so only the ad tap's
        // output is checked.
        log.GetStringBuilder().Clear();
        Play(scene, "ad");
        Assert.Contains("Playing ad: video", log.ToString());
        Assert.Contains("Ad Watched!", log.ToString());
        Assert.False(scene.quit);
    }

    [Fact]
    public void BackKeyQuitsWithOrWithoutTheAd()
    {
        int ads = 0;
        for (int i = 0; i < 100; i++)
        {
            var scene = new Scene();
            log.GetStringBuilder().Clear();
            Play(scene, "esc");
            Assert.True(scene.quit);
            if (log.ToString().Contains("Playing ad: video")) ads++;
        }
        // Across 100 fresh scenes, this fails if the back key plays the ad in every run or in
        // none.
        Assert.InRange(ads, 1, 99);
    }

    [Fact]
    public void WebsiteButtonOpensTheSite()
    {
        Play("web");
        Assert.Contains("Opening http://calculator-games.example/", log.ToString());
    }

    [Fact]
    public void HarmlessMistakesDoNothing()
    {
        var scene = new Scene();
        Assert.Equal("' \" [ft]", Play(scene, "+", "-", "="));
        Assert.Equal("5' \" [ft]", Play(scene, "5", "="));
    }
}
