/*
 * Displays progress as a skinned bar: Redraw paints the background and a bar image cropped to the
 * share of value within minimum..maximum into an off-screen buffer, then copies it onto the form
 * at (20, 48). Load must run first, because it loads the images and creates the form graphics;
 * until then Redraw does nothing. The form refuses to close until AllowClose is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ProgressForm : AppFormBase
{
    private long maximum = 100L;
    private Image barImage;
    private Image backgroundImage;
    private Image bufferImage;
    private Graphics formGraphics;
    internal bool AllowClose = false;
    private long minimum;
    private long value;
    private IContainer components;
    public ProgressForm()
    {
        this.InitializeComponent();
    }

    internal void SetMaximum(long newMaximum)
    {
        this.maximum = newMaximum;
        // The maximum is kept above the minimum so that Redraw never divides by zero; for example,
        // with a minimum of 0, a new maximum of 0 becomes 1.
        if (this.maximum <= this.minimum)
        {
            this.maximum = this.minimum + 1L;
        }
        if (this.value > this.maximum)
        {
            this.value = this.maximum;
        }
        this.Redraw();
    }

    internal long GetValue()
    {
        return this.value;
    }

    internal void SetValue(long newValue)
    {
        // The value is clamped into minimum..maximum, so the bar width never goes negative or past
        // the image width.
        this.value = newValue;
        if (this.value < this.minimum)
        {
            this.value = this.minimum;
        }
        if (this.value > this.maximum)
        {
            this.value = this.maximum;
        }
        this.Redraw();
    }

    internal void Redraw()
    {
        if (this.formGraphics != null)
        {
            Graphics graphics = Graphics.FromImage(this.bufferImage);
            if (this.backgroundImage != null)
            {
                graphics.DrawImageUnscaled(this.backgroundImage, 0, 0, this.backgroundImage.Width, this.backgroundImage.Height);
            }
            if (this.barImage != null)
            {
                // The bar width is Width * (value - minimum) / (maximum - minimum); for example, a
                // 200 px image at value 25 of 0..100 draws 50 px.
                graphics.DrawImageUnscaledAndClipped(this.barImage, new Rectangle(0, 0, (int)Math.Round(this.barImage.Width * (float)(this.value - this.minimum) / (this.maximum - this.minimum)), this.barImage.Height));
            }
            graphics.Dispose();
            this.formGraphics.DrawImageUnscaled(this.bufferImage, 20, 48);
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        this.Redraw();
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        AppContext.GetInstance().LoadSkinImage(ref this.barImage, ResourceKeys.bdg(1526921616));
        AppContext.GetInstance().LoadSkinImage(ref this.backgroundImage, ResourceKeys.bdg(1526921633));
        // The buffer is cloned from the background, so it has the same size and the background
        // must load first.
        this.bufferImage = (Image)this.backgroundImage.Clone();
        this.formGraphics = this.CreateGraphics();
        this.mh.Visible = false;
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (!this.AllowClose)
        {
            // Cancelling keeps the form open for any close request until AllowClose is true.
            e.Cancel = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        // These objects exist only once Load has run, which the non-null formGraphics shows.
        if (disposing && (this.formGraphics != null))
        {
            this.formGraphics.Dispose();
            this.bufferImage.Dispose();
            this.backgroundImage.Dispose();
            if (this.barImage != null)
            {
                this.barImage.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressForm));
        this.SuspendLayout();
        resources.ApplyResources(this, ResourceKeys.bdg(1526903923));
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ForeColor = Color.FromArgb(0xa1, 0xed, 0x66);
        this.Name = ResourceKeys.bdg(1526921806);
        base.Opacity = 0.99000000953674316;
        base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        base.Load += new EventHandler(this.OnFormLoad);
        this.ResumeLayout(false);
    }
}
