// Stand-in for the host program's TA.CustomControls library: each control is the WinForms control
// it looks like. Properties that only shape the host's drawing are kept and used as plainly as
// they go (a colour as BackColor), no more.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
    public class AAPanel : Panel
    {
        private Color innerPanelColor;

        public Color InnerPanelColor
        {
            get { return innerPanelColor; }
            set { innerPanelColor = value; BackColor = value; }
        }

        public bool IsRoundedPanel { get; set; }
        public Color OuterBorderColor { get; set; }
        public int XPosition { get; set; }
        public int YPosition { get; set; }
    }

    public class AAHeaderPanel : Panel
    {
        private readonly Label header = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(FontFamily.GenericSansSerif, 10F, FontStyle.Bold) };

        public AAHeaderPanel()
        {
            Controls.Add(header);
        }

        public string HeaderText
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        public bool ExampleVisible { get; set; }
        public bool HowToUseVisible { get; set; }
        public int HelpIndexExample { get; set; }
        public int HelpIndexHowToUse { get; set; }
        public int HelpIndexRounded { get; set; }
        public bool RoundedHelp { get; set; }
        public string VersionText { get; set; }
        public bool VersionTextVisible { get; set; }
    }

    /// <summary>A panel with a header and a Save and a Cancel button along its bottom.</summary>
    public class AACompletePanel : AAPanel
    {
        public enum MouseSymbol { Arrow, Standard, None }

        private readonly AAHeaderPanel header = new AAHeaderPanel { Dock = DockStyle.Top, Height = 39 };
        private readonly AACommandButton save = new AACommandButton { Text = "Save", Size = new Size(68, 24) };
        private readonly AACommandButton cancel = new AACommandButton { Text = "Cancel", Size = new Size(68, 24) };

        public event EventHandler OnSaveClick;
        public event EventHandler OnCancelClick;

        public AACompletePanel()
        {
            Controls.AddRange(new Control[] { header, save, cancel });
            save.OnButtonClick += (s, e) => { if (OnSaveClick != null) OnSaveClick(this, e); };
            cancel.OnButtonClick += (s, e) => { if (OnCancelClick != null) OnCancelClick(this, e); };
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            cancel.Location = new Point(Width - cancel.Width - 20, Height - cancel.Height - 10);
            save.Location = new Point(cancel.Left - save.Width - 8, cancel.Top);
        }

        public string HeaderText { get { return header.HeaderText; } set { header.HeaderText = value; } }
        public int SaveTabIndex { get { return save.TabIndex; } set { save.TabIndex = value; } }
        public int CancelTabIndex { get { return cancel.TabIndex; } set { cancel.TabIndex = value; } }
        public MouseSymbol MousePointer { get; set; }
        public bool ExampleVisible { get; set; }
        public bool HowToUseVisible { get; set; }
        public int HelpIndexExample { get; set; }
        public int HelpIndexHowToUse { get; set; }
        public int HelpIndexRounded { get; set; }
        public bool RoundedHelp { get; set; }
        public string VersionText { get; set; }
        public bool VersionTextVisible { get; set; }
    }

    /// <summary>Shows Text; a click raises OnButtonClick only while ButtonEnabled.</summary>
    public class AACommandButton : Button
    {
        public enum MouseSymbol { Arrow, Standard, None }

        private bool buttonEnabled = true;

        public event EventHandler OnButtonClick;

        public bool ButtonEnabled
        {
            get { return buttonEnabled; }
            set { buttonEnabled = value; Enabled = value; }
        }

        public Image ButtonBackGroundImage
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public Image ButtonDisableImage { get; set; }
        public string ButtonText { get; set; }
        public Font ButtonTextFont { get; set; }
        public new bool IsDefault { get; set; }
        public MouseSymbol MousePointer { get; set; }
        public string ToolTip { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (buttonEnabled && OnButtonClick != null)
                OnButtonClick(this, e);
        }
    }

    public class AALabel : Label
    {
        public bool DoNotChangeFont { get; set; }
    }

    public class AATextBox : TextBox
    {
        public bool DoNotChangeFont { get; set; }
        public bool EnableF2Support { get; set; }
        public Form F2Form { get; set; }
        public string ToolTip { get; set; }
    }

    public class AACombobox : ComboBox
    {
        public bool DoNotChangeFont { get; set; }
        public bool EnableF2Support { get; set; }
        public Form F2Form { get; set; }
        public string ToolTip { get; set; }
    }

    /// <summary>A horizontal line.</summary>
    public class AALineControl : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
        }
    }

    public class AAListView : ListView
    {
    }

    public class AATreeView : TreeView
    {
    }
}
