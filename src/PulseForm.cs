/*
 * Shows a borderless window where a white picture box sits behind a dark panel, leaving a thin
 * visible frame. Two timers take turns stepping the frame's grey shade up and down, sharing the r,
 * g and b fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class PulseForm : Form
{
    private PictureBox pictureBox1;
    private Panel panel1;
    private Timer pulseUp;
    private Timer pulseDown;
    private BackgroundWorker load;
    private IContainer components = null;

    public PulseForm()
    {
        InitializeComponent();
    }
    int r = 5;
    int g = 5;
    int b = 5;
    /// <summary>
    /// Raises the shade by 1 every 15 ms, taking 64 steps from 5 to 69, then stops itself and
    /// starts pulseDown.
    /// </summary>
    private void pulseUp_Tick(object sender, EventArgs e)
    {
        if (r == 69 && g == 69 && b == 69)
        {
            pulseDown.Start();
            pulseUp.Stop();
        }
        else
        {
                r += 1;
                g += 1;
                b += 1;
        }
        pictureBox1.BackColor = Color.FromArgb(r, g, b);

    }

    /// <summary>
    /// Lowers the shade by 1 every 10 ms back to 5, then restarts pulseUp, so the pulse repeats.
    /// </summary>
    private void pulseDown_Tick(object sender, EventArgs e)
    {
        if (r == 5 && g == 5 && b == 5)
        {
            r = 5;
            g = 5;
            b = 5;
            pulseUp.Start();
            pulseDown.Stop();
        }
        else
        {
                r -= 1;
                g -= 1;
                b -= 1;
        }
        pictureBox1.BackColor = Color.FromArgb(r, g, b);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The panel at (1,1), 220×179, leaves a frame of about 1 to 2 pixels of the picture box
    /// exposed. pulseUp is enabled here, so the pulse starts as soon as the form is created.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        pictureBox1 = new PictureBox();
        panel1 = new Panel();
        pulseUp = new Timer(components);
        pulseDown = new Timer(components);
        load = new BackgroundWorker();
        ((ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        pictureBox1.BackColor = Color.White;
        pictureBox1.Location = new Point(-6, -5);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(231, 191);
        pictureBox1.TabIndex = 17;
        pictureBox1.TabStop = false;
        panel1.BackColor = Color.FromArgb(29, 30, 33);
        panel1.Location = new Point(1, 1);
        panel1.Name = "panel1";
        panel1.Size = new Size(220, 179);
        panel1.TabIndex = 18;
        pulseUp.Enabled = true;
        pulseUp.Interval = 15;
        pulseUp.Tick += new EventHandler(pulseUp_Tick);
        pulseDown.Interval = 10;
        pulseDown.Tick += new EventHandler(pulseDown_Tick);
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        ClientSize = new Size(223, 181);
        Controls.Add(panel1);
        Controls.Add(pictureBox1);
        FormBorderStyle = FormBorderStyle.None;
        Name = "PulseForm";
        Text = "csgo";
        ((ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
    }
}
