/*
 * A five-second tap-counting game. The first tap starts a stopwatch and a 1 ms timer, and each tap
 * adds to the count while fewer than 5000 ms have passed. Timer_Elapsed runs off the UI thread, so
 * it copies the stopwatch time into milliseconds and sends text changes through RunOnUiThread.
 * When the limit is reached it stops the timer and copies taps into score. Reset clears all of
 * this so a new round can start.
 */
using System.Diagnostics;
using System.Timers;

using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;

namespace speed_tap
{
    [Activity(Label = "Speed Tap", Theme = "@style/AppTheme", MainLauncher = true)]
    public class MainActivity : AppCompatActivity
    {
        TextView textHint;
        TextView textTime;
        TextView textScore;
        TextView textHiScore;
        Button buttonTap;
        Button buttonReset;

        // The timer
        private Timer mainTimer = new Timer();
        private Stopwatch stopwatch = new Stopwatch();
        private int milliseconds;

        // The score
        private int taps;
        private int score;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            // Time of 1/1000th of a second
            this.mainTimer.Interval = 1;

            // what event are we checking for
            this.mainTimer.Elapsed += Timer_Elapsed;

            // Normal Start-up
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_game);

            // #1 button and #2 button
            buttonTap = FindViewById<Button>(Resource.Id.button1);
            buttonReset = FindViewById<Button>(Resource.Id.button2);

            // Time and Hint
            textHint = FindViewById<TextView>(Resource.Id.textView1);
            textTime = FindViewById<TextView>(Resource.Id.textView2);

            // Score and HiScore
            textScore = FindViewById<TextView>(Resource.Id.textScore);
            textHiScore = FindViewById<TextView>(Resource.Id.textHiScore);

            // Allow changes to the screen
            RunOnUiThread(() =>
            {
                // With milliseconds at 0 this shows 5000 / 1000.2, which formats as "5.00".
                textTime.Text = "Time: " + (string.Format("{0:0.00}", (5000 - this.milliseconds) / 1000.2f) + " seconds.");
            });

            buttonTap.Click += delegate 
            {
                if (this.milliseconds < 5000)
                {
                    // Both are started on every tap, and later calls leave them running, so the
                    // countdown begins on the first tap.
                    this.mainTimer.Start();
                    this.stopwatch.Start();
                    this.taps += 1;
                    textScore.Text = this.taps.ToString();
                }
                else
                {
                    // Once the limit is reached, taps no longer count and only show the final
                    // score.
                    textScore.Text = "Score: " + this.score.ToString();
                }
            };

            // The Reset Button
            buttonReset.Click += delegate
            {
                this.mainTimer.Stop();
                // Reset also stops the stopwatch, so the next tap starts a new round timed from
                // zero.
                this.stopwatch.Reset();
                this.milliseconds = 0;
                // The old count is shown before it is cleared, so this line must come before the
                // reset of taps.
                textScore.Text = "Score: " + this.taps.ToString();
                this.taps = 0;
                this.score = 0;
                buttonTap.Text = "Tap Here!";
                textTime.Text = "Time: " + (string.Format("{0:0.00}", (5000 - this.milliseconds) / 1000.2f) + " seconds.");
            };


        }

        // The Timer event
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The check uses the value from the previous tick, so the round ends on the tick after
            // milliseconds reaches 5000.
            if (this.milliseconds < 5000)
            {
                // The cap keeps the remaining time from going below zero.
                this.milliseconds = (int)System.Math.Min(this.stopwatch.ElapsedMilliseconds, 5000);

                RunOnUiThread(() =>
                {
                    textTime.Text = "Time: " + (string.Format("{0:0.00}", (5000 - this.milliseconds) / 1000.2f) + " seconds.");
                });
            }

            else
            {
                // The Timer is over
                this.mainTimer.Stop();
                this.score = this.taps;

                RunOnUiThread(() =>
                {
                    textScore.Text = "Score: " + this.score.ToString();
                    buttonTap.Text = "Time's Up!";
                });
            }
        }
    }
}
