// Stand-in for DevExpress XtraBars (bar items, popup menus, docking) and XtraTabbedMdi, which no
// registry serves: only the members this program uses, on System.Windows.Forms controls. A popup
// menu opens as a ContextMenuStrip built from its links.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
        public event ItemClickEventHandler ItemClick;

        internal virtual ToolStripMenuItem CreateMenuItem()
        {
            // Enabled is copied only when the menu is built, so a later change does not affect a
            // menu already open. DevExpress updates its bar links as soon as the property changes.
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Caption) { Enabled = Enabled };
            menuItem.Click += (sender, e) => OnClick();
            return menuItem;
        }

        internal virtual void OnClick()
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs());
        }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>CheckedChanged comes on every change of Checked, set in code or toggled by a click in the menu.</summary>
    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs());
            }
        }
        public event ItemClickEventHandler CheckedChanged;

        internal override ToolStripMenuItem CreateMenuItem()
        {
            ToolStripMenuItem menuItem = base.CreateMenuItem();
            menuItem.Checked = Checked;
            return menuItem;
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }

        internal static void AddLinks(ToolStripItemCollection items, List<LinkPersistInfo> links)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(link.Item.CreateMenuItem());
            }
        }
    }

    public class BarLinkContainerItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    }

    /// <summary>Opens its links as a submenu.</summary>
    public class BarSubItem : BarLinkContainerItem
    {
        internal override ToolStripMenuItem CreateMenuItem()
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Caption) { Enabled = Enabled };
            XtraBars.LinkPersistInfo.AddLinks(menuItem.DropDownItems, LinksPersistInfo);
            return menuItem;
        }
    }

    /// <summary>
    /// Inherits the plain menu entry, so Edit is never shown. A DevExpress BarEditItem hosts its
    /// editor inside the bar.
    /// </summary>
    public class BarEditItem : BarItem
    {
        public XtraEditors.Repository.RepositoryItem Edit { get; set; }
    }

    /// <summary>
    /// An empty control here. In DevExpress these are the strips along the form's edges that hold
    /// docked bars.
    /// </summary>
    public class BarDockControl : Control { }

    public class BarAndDockingControllerProperties
    {
        public bool AllowLinkLighting { get; set; }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController(IContainer container) { container.Add(this); }
        public BarAndDockingControllerProperties PropertiesBar { get; } = new BarAndDockingControllerProperties();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarManager : Component, ISupportInitialize
    {
        /// <summary>
        /// Items and settings are only held. Unlike the DevExpress BarManager, this one draws no
        /// toolbars or menus on the form.
        /// </summary>
        public BarManager(IContainer container) { container.Add(this); }
        public bool AllowCustomization { get; set; }
        public BarAndDockingController Controller { get; set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Docking.DockManager DockManager { get; set; }
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new List<XtraEditors.Repository.RepositoryItem>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip menu;
        public PopupMenu(IContainer container) { container.Add(this); }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        /// <summary>Builds the menu from the links as they are now and opens it at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (menu != null) menu.Dispose();
            menu = new ContextMenuStrip();
            XtraBars.LinkPersistInfo.AddLinks(menu.Items, LinksPersistInfo);
            menu.Show(screenPoint);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>In the order of DockStyle, Float standing for None.</summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public class DockingOptions
    {
        public bool HideImmediatelyOnAutoHide { get; set; }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager(IContainer container) { container.Add(this); }
        public BarAndDockingController Controller { get; set; }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public Control Form { get; set; }
        public object MenuManager { get; set; }
        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
        public List<string> TopZIndexControls { get; } = new List<string>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ControlContainer : Panel { }

    /// <summary>A panel docked as its DockingStyle says, its caption on top and its container filling the rest.</summary>
    public class DockPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft };

        /// <summary>
        /// Docks only like a WinForms Panel under a caption label. A DevExpress DockPanel can also
        /// be floated, auto-hidden and resized by the user, none of which happens here.
        /// </summary>
        public DockPanel()
        {
            Controls.Add(caption);
        }

        public new DockingStyle Dock
        {
            get { return (DockingStyle)base.Dock; }
            set { base.Dock = (DockStyle)value; }
        }

        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; caption.Text = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
            }
        }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>A plain holder: the MDI children show in the parent's MDI area.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        public XtraTabbedMdiManager(IContainer container) { container.Add(this); }
        public XtraBars.BarAndDockingController Controller { get; set; }
        public Utils.DefaultBoolean FloatOnDrag { get; set; }
        public XtraTab.TabHeaderLocation HeaderLocation { get; set; }
        public Form MdiParent { get; set; }
        public Utils.DefaultBoolean ShowFloatingDropHint { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
