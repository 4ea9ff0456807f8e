/*
 * Checks PulseForm by reading its private fields through reflection and firing timer ticks by
 * hand, so the pulse test needs no real waiting. The frame test instead shows the form and samples
 * on-screen pixels.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class PulseFormTests
{
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

    static T Field<T>(PulseForm form, string name)
    {
        // GetField returns null for an unknown name, so a wrong name fails here with a
        // NullReferenceException.
        return (T)typeof(PulseForm).GetField(name, Hidden).GetValue(form);
    }

    static void Tick(Timer timer, int times)
    {
        for (int i = 0; i < times; i++)
            typeof(Timer).GetMethod("OnTick", Hidden).Invoke(timer, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void PulseStepsUpToSixtyNineThenDownToFiveAndRepeats()
    {
        using (var form = new PulseForm())
        {
            Timer pulseUp = Field<Timer>(form, "pulseUp"), pulseDown = Field<Timer>(form, "pulseDown");
            var box = Field<PictureBox>(form, "pictureBox1");
            Assert.True(pulseUp.Enabled && !pulseDown.Enabled);
            Assert.Equal(new[] { 15, 10 }, new[] { pulseUp.Interval, pulseDown.Interval });
            // The test expects the grey to reach 69 after sixty-four ticks, and the next tick to
            // hand over from pulseUp to pulseDown.
            Tick(pulseUp, 64);
            Assert.Equal(Color.FromArgb(69, 69, 69), box.BackColor);
            Tick(pulseUp, 1);
            Assert.True(!pulseUp.Enabled && pulseDown.Enabled);
            Tick(pulseDown, 64);
            Assert.Equal(Color.FromArgb(5, 5, 5), box.BackColor);
            Tick(pulseDown, 1);
            Assert.True(pulseUp.Enabled && !pulseDown.Enabled);
        }
    }

    [Fact]
    public void WindowShowsThinFrameOfShadeAroundDarkPanel()
    {
        using (var form = new PulseForm())
        {
            var pulseUp = Field<Timer>(form, "pulseUp");
            // Stopping pulseUp keeps the shade fixed at what twenty manual ticks produce while the
            // form paints.
            pulseUp.Stop();
            Tick(pulseUp, 20);
            form.Show();
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(25);
            }
            var size = form.ClientSize;
            using (var shot = new Bitmap(size.Width, size.Height))
            {
                using (var g = Graphics.FromImage(shot))
                    g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, size);
                // Comparing ARGB integers checks only the colour values, because Color equality
                // also compares names.
                Assert.Equal(Color.FromArgb(25, 25, 25).ToArgb(), shot.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(25, 25, 25).ToArgb(), shot.GetPixel(size.Width - 1, size.Height - 1).ToArgb());
                Assert.Equal(Color.FromArgb(29, 30, 33).ToArgb(), shot.GetPixel(size.Width / 2, size.Height / 2).ToArgb());
            }
        }
    }
}
