// Stand-in for DevExpress XtraWizard, which no registry serves: one page shown at a time, with the
// page's text above it and the buttons Back (the control's Text), Next, Finish and Cancel below.
// NextClick and PrevClick are raised before the page changes; only the handlers close the form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }
    public enum CrossPageButtonsPosition { Default, BottomRight }

    /// <summary>
    /// These args are empty, and the page always changes after NextClick or PrevClick. In
    /// DevExpress they carry a Handled flag, and setting it keeps the current page.
    /// </summary>
    public class WizardCommandButtonClickEventArgs : EventArgs { }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class BaseWizardPage : Panel { }
    public class WizardPage : BaseWizardPage { }
    public class WelcomeWizardPage : BaseWizardPage { }
    public class CompletionWizardPage : BaseWizardPage { }

    public class WizardControl : Panel, ISupportInitialize
    {
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 36, Font = new Font(Control.DefaultFont.FontFamily, 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button();

        public WizardControl()
        {
            buttons.Controls.AddRange(new Control[] { cancel, finish, next, back });
            Controls.Add(title);
            Controls.Add(buttons);
            back.Click += (sender, e) =>
            {
                if (PrevClick != null) PrevClick(this, new WizardCommandButtonClickEventArgs());
                ShowPage(SelectedPageIndex - 1);
            };
            next.Click += (sender, e) =>
            {
                if (NextClick != null) NextClick(this, new WizardCommandButtonClickEventArgs());
                ShowPage(SelectedPageIndex + 1);
            };
            finish.Click += (sender, e) => { if (FinishClick != null) FinishClick(this, new CancelEventArgs()); };
            cancel.Click += (sender, e) => { if (CancelClick != null) CancelClick(this, new CancelEventArgs()); };
        }

        public List<BaseWizardPage> Pages { get; } = new List<BaseWizardPage>();
        public int SelectedPageIndex { get; private set; }
        /// <summary>
        /// Style and button position are only stored here; DevExpress lays out the wizard according
        /// to them.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public CrossPageButtonsPosition CrossPageButtonsPosition { get; set; }
        public string NextText { get { return next.Text; } set { next.Text = value; } }
        public string FinishText { get { return finish.Text; } set { finish.Text = value; } }
        public string CancelText { get { return cancel.Text; } set { cancel.Text = value; } }

        /// <summary>The caption of the Back button.</summary>
        public override string Text
        {
            get { return back.Text; }
            set { back.Text = value; }
        }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;

        void ShowPage(int index)
        {
            SelectedPageIndex = index;
            for (int i = 0; i < Pages.Count; i++) Pages[i].Visible = i == index;
            title.Text = Pages[index].Text;
            back.Visible = index > 0;
            next.Visible = index < Pages.Count - 1;
            finish.Visible = index == Pages.Count - 1;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
            }
        }

        public void BeginInit() { }
        public void EndInit() { ShowPage(0); }
    }
}
