// Stand-in for the DevExpress WinForms editors (XtraEditors, their Repository and Controls,
// LookAndFeel, Utils, XtraTab, XtraWaitForm), which no registry serves: only the members this
// program uses, on System.Windows.Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
}

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// Stored only. In DevExpress, setting a skin name repaints the controls in that skin.
        /// </summary>
        public string SkinName { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }
    public enum BorderStyles { Default, NoBorder }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored and no buttons are drawn. DevExpress shows the editor buttons that
        /// Buttons lists.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly TextBox owner;
        /// <summary>
        /// This TextBox is shown nowhere, so ReadOnly and ScrollBars set through this instance
        /// change nothing visible.
        /// </summary>
        public RepositoryItemTextEdit() : this(new TextBox()) { }
        public RepositoryItemTextEdit(TextBox owner) { this.owner = owner; }
        public bool ReadOnly { get { return owner.ReadOnly; } set { owner.ReadOnly = value; } }
        public ScrollBars ScrollBars { get { return owner.ScrollBars; } set { owner.ScrollBars = value; } }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        readonly ComboBox owner;
        public RepositoryItemComboBox(ComboBox owner) { this.owner = owner; }
        public ComboBox.ObjectCollection Items { get { return owner.Items; } }
        public TextEditStyles TextEditStyle
        {
            get { return owner.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
            set { owner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public RepositoryItem VistaTimeProperties { get; } = new RepositoryItem();
        public Utils.DefaultBoolean AllowNullInput { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckBox owner;
        public RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }
        public string Caption { get { return owner.Text; } set { owner.Text = value; } }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class SimpleButton : Button { }

    public class CheckedListBoxControl : CheckedListBox { }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }
        public RepositoryItemTextEdit Properties { get; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); AutoSize = true; }
        public RepositoryItemCheckEdit Properties { get; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }
        public RepositoryItemComboBox Properties { get; }
        /// <summary>The index of the item the box shows (its text), -1 when the text matches none.</summary>
        public new int SelectedIndex { get { return Items.IndexOf(Text); } set { base.SelectedIndex = value; } }
    }

    /// <summary>A date picker; EditValue null leaves today's date shown.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit() { Format = DateTimePickerFormat.Short; }
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public object MenuManager { get; set; }
        public DateTime DateTime { get { return Value; } set { Value = value; } }
        public object EditValue
        {
            get { return Value; }
            // In DevExpress, a null EditValue clears the editor. Here null and every other
            // non-DateTime value are ignored, and the previous date stays.
            set { if (value is DateTime) Value = (DateTime)value; }
        }
    }

    public class TimeEdit : DateEdit
    {
        public TimeEdit() { Format = DateTimePickerFormat.Time; ShowUpDown = true; }
        public DateTime Time { get { return Value; } set { Value = value; } }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>Shows its caption.</summary>
    public class ProgressPanel : Control
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Draws only the caption text. The DevExpress ProgressPanel also shows an animated wait
        /// indicator and its description.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Caption, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
