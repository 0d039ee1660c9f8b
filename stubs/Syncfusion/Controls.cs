// Stands in for Syncfusion's WinForms button, date editor and DPI helper, written from this
// program's callers: only the types and members they use, built on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.WinForms.Input.Enums;

namespace Syncfusion.WinForms.Controls
{
    /// <summary>A button drawn with the colours and images of its <see cref="Style"/>.</summary>
    public class SfButton : Button
    {
        private Size imageSize;
        private bool hovered;
        private bool pressed;

        public SfButton()
        {
            Style = new SfButtonStyle(this);
        }

        public SfButtonStyle Style { get; }

        /// <summary>The size the image is drawn at; empty draws it at its own size.</summary>
        public Size ImageSize
        {
            get => imageSize;
            set
            {
                imageSize = value;
                Invalidate();
            }
        }

        // Set by the designer; there are no themes here to apply.
        public bool CanApplyTheme { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            hovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hovered = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = StateColor(Style.PressedBackColor, Style.HoverBackColor, Style.FocusedBackColor, Style.BackColor, BackColor);
            Color fore = Enabled
                ? StateColor(Style.PressedForeColor, Style.HoverForeColor, Style.FocusedForeColor, Style.ForeColor, ForeColor)
                : SystemColors.GrayText;
            Rectangle bounds = ClientRectangle;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, bounds);
            ControlPaint.DrawBorder(e.Graphics, bounds, ControlPaint.Dark(back), ButtonBorderStyle.Solid);

            Rectangle content = Rectangle.Inflate(bounds, -4, -4);
            Image image = Enabled ? Style.Image : Style.DisabledImage ?? Style.Image;
            if (image != null)
            {
                Size size = imageSize.IsEmpty ? image.Size : imageSize;
                int x = string.IsNullOrEmpty(Text) ? content.X + (content.Width - size.Width) / 2 : content.X;
                e.Graphics.DrawImage(image, new Rectangle(x, content.Y + (content.Height - size.Height) / 2, size.Width, size.Height));
                if (!string.IsNullOrEmpty(Text))
                    content = Rectangle.FromLTRB(content.X + size.Width + 4, content.Y, content.Right, content.Bottom);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, content, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(bounds, -2, -2), fore, back);
        }

        /// <summary>The colour for the button's state: pressed, hovered, focused or normal.</summary>
        private Color StateColor(Color pressedColor, Color hoverColor, Color focusedColor, Color normalColor, Color controlColor)
        {
            if (pressed && !pressedColor.IsEmpty)
                return pressedColor;
            if (hovered && !hoverColor.IsEmpty)
                return hoverColor;
            if (Focused && !focusedColor.IsEmpty)
                return focusedColor;
            return normalColor.IsEmpty ? controlColor : normalColor;
        }
    }

    /// <summary>
    /// The colours and images of an <see cref="SfButton"/>. An empty colour falls back to the
    /// normal one, and an empty normal colour to the button's own BackColor or ForeColor.
    /// </summary>
    public class SfButtonStyle
    {
        private readonly Control owner;
        private Color backColor, foreColor;
        private Color focusedBackColor, focusedForeColor;
        private Color hoverBackColor, hoverForeColor;
        private Color pressedBackColor, pressedForeColor;
        private Image image, disabledImage;

        internal SfButtonStyle(Control owner)
        {
            this.owner = owner;
        }

        public Color BackColor { get => backColor; set => Set(ref backColor, value); }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value); }
        public Color FocusedBackColor { get => focusedBackColor; set => Set(ref focusedBackColor, value); }
        public Color FocusedForeColor { get => focusedForeColor; set => Set(ref focusedForeColor, value); }
        public Color HoverBackColor { get => hoverBackColor; set => Set(ref hoverBackColor, value); }
        public Color HoverForeColor { get => hoverForeColor; set => Set(ref hoverForeColor, value); }
        public Color PressedBackColor { get => pressedBackColor; set => Set(ref pressedBackColor, value); }
        public Color PressedForeColor { get => pressedForeColor; set => Set(ref pressedForeColor, value); }
        public Image Image { get => image; set => Set(ref image, value); }
        public Image DisabledImage { get => disabledImage; set => Set(ref disabledImage, value); }

        private void Set<T>(ref T field, T value)
        {
            field = value;
            owner.Invalidate();
        }
    }
}

namespace Syncfusion.WinForms.Input
{
    /// <summary>A date picker whose <see cref="Value"/> may be null, which shows as blank.</summary>
    public class SfDateTimeEdit : DateTimePicker
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText;
        private bool hasValue = true;

        public SfDateTimeEdit()
        {
            ApplyFormat();
        }

        public new DateTime? Value
        {
            get => hasValue ? base.Value : (DateTime?)null;
            set
            {
                hasValue = value.HasValue;
                if (value.HasValue)
                    base.Value = value.Value;
                ApplyFormat();
            }
        }

        // Set by the designer. Both patterns are the current culture's short date, which is how
        // the picker shows its value anyway; the picker draws its own drop-down button.
        public DateTimePattern DateTimePattern { get; set; }
        public Image DateTimeIcon { get; set; }

        public string ToolTipText
        {
            get => toolTipText;
            set
            {
                toolTipText = value;
                toolTip.SetToolTip(this, value);
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // A date picked by the user fills a blank editor.
            if (!hasValue)
            {
                hasValue = true;
                ApplyFormat();
            }
            base.OnValueChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }

        private void ApplyFormat()
        {
            if (hasValue)
            {
                Format = DateTimePickerFormat.Short;
            }
            else
            {
                Format = DateTimePickerFormat.Custom;
                CustomFormat = " ";
            }
        }
    }
}

namespace Syncfusion.WinForms.Input.Enums
{
    public enum DateTimePattern
    {
        ShortDate,
        CurrentCultureDate,
    }
}

namespace Syncfusion.Windows.Forms
{
    public static class DpiAware
    {
        private static readonly Lazy<float> Scale = new Lazy<float>(() =>
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
                return graphics.DpiX / 96f;
        });

        /// <summary>Scales a length in 96-DPI units to the screen's DPI.</summary>
        public static float LogicalToDeviceUnits(float value) => value * Scale.Value;
    }
}
