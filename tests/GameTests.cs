/*
 * Drives MainActivity through the stub views. xUnit builds a new GameTests for each test, so every
 * test gets its own freshly started game. Each test taps buttons by id and reads back the text the
 * activity set.
 */
using System.Threading;
using Android.Widget;
using speed_tap;
using Xunit;

public class GameTests
{
    private MainActivity game = new MainActivity();

    public GameTests()
    {
        this.game.Start();
    }

    private string Text(int id) => this.game.FindViewById<TextView>(id).Text;

    private void Tap(int id) => this.game.FindViewById<Button>(id).PerformClick();

    [Fact]
    public void LaunchShowsFullTime()
    {
        Assert.Equal("Time: 5.00 seconds.", Text(Resource.Id.textView2));
    }

    [Fact]
    public void TapsCount()
    {
        Tap(Resource.Id.button1);
        Tap(Resource.Id.button1);
        Assert.Equal("2", Text(Resource.Id.textScore));
    }

    [Fact]
    public void TimeUpShowsScoreAndStopsCounting()
    {
        Tap(Resource.Id.button1);
        // The round lasts 5 seconds
        Thread.Sleep(6000);
        Assert.Equal("Time: 0.00 seconds.", Text(Resource.Id.textView2));
        // A tap after time is up must not add to the one earlier tap.
        Tap(Resource.Id.button1);
        Assert.Equal("Score: 1", Text(Resource.Id.textScore));
    }

    [Fact]
    public void ResetStartsOver()
    {
        Tap(Resource.Id.button1);
        Tap(Resource.Id.button2);
        // Reset leaves the score text as it was, and the next tap shows the count restarted at 1.
        Assert.Equal("Score: 1", Text(Resource.Id.textScore));
        Assert.Equal("Tap Here!", Text(Resource.Id.button1));
        Assert.Equal("Time: 5.00 seconds.", Text(Resource.Id.textView2));
        Tap(Resource.Id.button1);
        Assert.Equal("1", Text(Resource.Id.textScore));
    }
}
