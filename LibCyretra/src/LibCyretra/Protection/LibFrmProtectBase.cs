using System;
using System.Drawing;
using System.Windows.Forms;

namespace LibCyretra.Protection
{
    /// <summary>
    /// Base of the licence dialogs, built in code: texts and inputs are stacked top to bottom and the
    /// buttons sit in a row at the foot.
    /// </summary>
    internal class LibFrmProtectBase : Form
    {
        private readonly FlowLayoutPanel mBody = new FlowLayoutPanel();
        private readonly FlowLayoutPanel mButtons = new FlowLayoutPanel();

        protected LibFrmProtectBase(string valTitle)
        {
            Text = valTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            mBody.FlowDirection = FlowDirection.TopDown;
            mBody.AutoSize = true;
            mBody.WrapContents = false;
            mBody.Padding = new Padding(10);
            mButtons.AutoSize = true;
            mButtons.WrapContents = false;
            mBody.Controls.Add(mButtons);
            Controls.Add(mBody);
        }

        protected T Add<T>(T valControl) where T : Control
        {
            mBody.Controls.Add(valControl);
            mBody.Controls.SetChildIndex(mButtons, mBody.Controls.Count - 1);
            // The buttons come last in the tab order too, so that the window opens in its first input.
            mButtons.TabIndex = mBody.Controls.Count;
            return valControl;
        }

        protected Label AddText(string valText)
        {
            return Add(new Label { Text = valText, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(3, 3, 3, 9) });
        }

        protected TextBox AddInput(string valName, int valWidth)
        {
            return Add(new TextBox { Name = valName, Width = valWidth });
        }

        protected Button AddButton(string valName, string valText, EventHandler valClick)
        {
            Button vlButton = new Button { Name = valName, Text = valText, AutoSize = true };
            vlButton.Click += valClick;
            mButtons.Controls.Add(vlButton);
            return vlButton;
        }
    }
}
