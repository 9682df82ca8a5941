/*
 * Hosts a map view and a globe view as tabbed MDI children, beside a docked tree that lists
 * satellites under a "卫星" root and holds a second "三维视图图层" root. Satellites come in through two
 * dialogs, one choosing IDs from the database and one building a satellite by hand. Each one is
 * passed to PublicWorkSpace.satelliteManager and gets a child node, and satIDList maps that node's
 * text to the satellite ID. Tree check changes and popup-menu check items turn into visibility
 * calls on the map and globe display managers, which find each satellite through that name-to-ID
 * map. A right-click focuses the clicked node and loads the menu's check items from the cached
 * display models while isLoadingMenu is set, then shows the menu. The menu handlers act on that
 * focused node. MainForm_Load must run first, because it creates both dictionaries, the root nodes
 * and the views, and then calls PublicWorkSpace.Initlize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using BackgroundControl.Workflow;
using SatelliteVisualization.Form.Wizard;
using SatelliteVisualization.Form.ViewForm;
using BackgroundControl.Model;
using DevExpress.XtraBars;
using System.Data;
using BackgroundControl.Satellite;
using SatelliteVisualization.Form.ProgressForm;
namespace SatelliteVisualization
{
    /// <summary>
    /// nodeCollection and satIDList are only created in MainForm_Load, so every handler below that
    /// reads them relies on Load having already run.
    /// </summary>
    public class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the controls only; the tree roots, the dictionaries and the two child views are
        /// made later, in MainForm_Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Container that owns the components handed to it in InitializeComponent (look and feel,
        /// bar and dock managers, MDI manager, popup menus) and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.Docking.DockPanel satInfoDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private DevExpress.XtraTreeList.TreeList satInfoTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameTreeListColumn;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager;
        private ESRI.ArcGIS.Controls.AxLicenseControl axLicenseControl1;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.GroupControl timerGroupControl;
        private DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.TimeEdit timeEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// Context menu shared by the "卫星" root and its child nodes; the right-click handler
        /// enables or disables its items for the level that was clicked before it shows the menu.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu satPopupMenu;
        private DevExpress.XtraBars.PopupMenu globeLayerPopupMenu;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarLinkContainerItem addSatBarLinkContainerItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarSubItem addSatBarSubItem;
        private DevExpress.XtraBars.BarButtonItem addFromDBBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem addFromUIBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem deleteSatBarButtonItem;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem removeAllSatBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem allSatVisibleBarButtonItem;
        private DevExpress.XtraBars.BarSubItem satVisibleBarSubItem;
        private DevExpress.XtraBars.BarCheckItem globeSatVisibleBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem mapSatVisibleBarCheckItem;
        private DevExpress.XtraBars.BarSubItem trackLineVisibleBarSubItem;
        private DevExpress.XtraBars.BarButtonItem globeTrackVisibleBarButtonItem;
        private DevExpress.XtraBars.BarCheckItem globeTrackVisibleBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem mapTrackVisibleBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem satTrackPointBarCheckItem;
        private DevExpress.XtraBars.BarButtonItem satInfoBarButtonItem;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn idTreeListColumn;
        #region 生成的代码

        /// <summary>
        /// Starts the same database flow as the "从数据库添加..." menu item.
        /// </summary>
        private void addSatFromDBButton_Click(object sender, EventArgs e)
        {
            AddSatFromDB();
        }

        /// <summary>
        /// Starts the same custom-creation flow as the "自定义创建..." menu item.
        /// </summary>
        private void addFromUIButton_Click(object sender, EventArgs e)
        {
            AddSatFromUI();

        }

        /// <summary>
        /// Asks the wizard for satellite IDs, loads them all through satelliteManager, then adds
        /// one checked child under the "卫星" root for each. Each ID must have a row in TB_SatInfo,
        /// because the first column of the first row is taken as the display name.
        /// </summary>
        private void AddSatFromDB()
        {
            AddSatFromDBWizzard addSatFromDBForm = new AddSatFromDBWizzard();
            // ShowDialog blocks until the wizard closes, so HasError and SatIDList are read only
            // after the user has finished.
            addSatFromDBForm.ShowDialog();
            if (!addSatFromDBForm.HasError)
            {
                // The progress window stays up while the chosen satellites load.
                ProgressPanelForm progressForm = new ProgressPanelForm();
                // The progress form is owned by this form, and Refresh paints it at once, because
                // the synchronous load below keeps the UI thread busy until it returns.
                progressForm.Show(this);
                progressForm.Refresh();
                // The whole list goes to the manager before any tree work, so nodes appear only
                // after every satellite has loaded.
                PublicWorkSpace.satelliteManager.AddSatFromDB(addSatFromDBForm.SatIDList);

                foreach (string satID in addSatFromDBForm.SatIDList)
                {
                    // Single quotes in the ID are doubled so that they stay inside the SQL
                    // literal; for example, the ID A'B becomes 'A''B'. A null ID is queried as an
                    // empty string.
                    DataTable dt = PublicWorkSpace.DatabaseManager.Quary("Select SatName From TB_SatInfo Where SatID='" + (satID ?? string.Empty).Replace("'", "''") + "'");
                    // The tree and satIDList both identify satellites by name, so a satellite
                    // that is already listed stays listed once.
                    if (satIDList.ContainsKey(dt.Rows[0][0].ToString()))
                        continue;
                    // The child holds the name in column 0. The root is checked as well, so that
                    // it shows at least one checked child.
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = nodeCollection["卫星"].Nodes.Add(new object[] { dt.Rows[0][0].ToString() });
                    node.Checked = true;
                    nodeCollection["卫星"].Checked = true;
                    // The duplicate check above keeps this Add from throwing on a name that is
                    // already listed.
                    satIDList.Add(dt.Rows[0][0].ToString(), satID);
                }
                progressForm.Close();
            }
            // The wizard is disposed whether or not it reported an error.
            addSatFromDBForm.Dispose();
        }
        private void AddSatFromUI()
        {
            AddSatFromUIWizard addSatFromUIForm = new AddSatFromUIWizard();
            // Modal, like the database wizard; NewSat, HasError and IsAddIntoDB are read after it
            // closes.
            addSatFromUIForm.ShowDialog();
             // An error from the manager, the tree or the database save is shown to the user.
             try
            {
                if (!addSatFromUIForm.HasError)
                {
                    // Name maps to SatID here, the same shape as the database path, so later
                    // lookups by tree name work for both sources. A name already listed throws
                    // here, before anything is added.
                    satIDList.Add(addSatFromUIForm.NewSat.Info.Name, addSatFromUIForm.NewSat.Info.SatID);
                    // The manager receives the satellite only after its name has been mapped, so a
                    // duplicate name stops the flow before the manager sees it.
                    PublicWorkSpace.satelliteManager.AddSatFromUI(addSatFromUIForm.NewSat);

                    // The new child gets the name that was just used as the satIDList key, which
                    // is what later lookups through GetValue(0) expect.
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = nodeCollection["卫星"].Nodes.Add(new object[] { addSatFromUIForm.NewSat.Info.Name });
                    node.Checked = true;
                    nodeCollection["卫星"].Checked = true;

                    // Only a satellite that was added is saved into the database.
                    if (addSatFromUIForm.IsAddIntoDB)
                    {
                        // The database save runs last, after the satellite is already in the
                        // manager and the tree.
                        PublicWorkSpace.satelliteManager.AddSatIntoDB(addSatFromUIForm.NewSat);
                    }
                }
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show("添加失败！错误信息：" + Environment.NewLine + error.Message, "错误");
            }   
            // Runs after the try/catch, so the wizard is disposed even when adding failed.
            addSatFromUIForm.Dispose();
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent has run, which is why the null check is
            // there.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.addSatBarLinkContainerItem = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.addSatBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.addFromDBBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.addFromUIBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteSatBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.removeAllSatBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.allSatVisibleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.satVisibleBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.globeSatVisibleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.mapSatVisibleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.trackLineVisibleBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.globeTrackVisibleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.mapTrackVisibleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.globeTrackVisibleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.satTrackPointBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.satInfoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.satInfoDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.satInfoTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.idTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabbedMdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.axLicenseControl1 = new ESRI.ArcGIS.Controls.AxLicenseControl();
            this.timerGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.dateEdit = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.satPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.globeLayerPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.satInfoDockPanel.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.satInfoTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axLicenseControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerGroupControl)).BeginInit();
            this.timerGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.globeLayerPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultLookAndFeel
            // 
            this.defaultLookAndFeel.LookAndFeel.SkinName = "DevExpress Dark Style";
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // dockManager
            // 
            this.dockManager.Controller = this.barAndDockingController;
            this.dockManager.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.dockManager.Form = this;
            this.dockManager.MenuManager = this.barManager;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.satInfoDockPanel});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barCheckItem1,
            this.barLinkContainerItem1,
            this.barButtonItem5,
            this.addSatBarLinkContainerItem,
            this.barButtonItem6,
            this.addSatBarSubItem,
            this.addFromDBBarButtonItem,
            this.addFromUIBarButtonItem,
            this.deleteSatBarButtonItem,
            this.barEditItem1,
            this.removeAllSatBarButtonItem,
            this.allSatVisibleBarButtonItem,
            this.satVisibleBarSubItem,
            this.globeSatVisibleBarCheckItem,
            this.mapSatVisibleBarCheckItem,
            this.trackLineVisibleBarSubItem,
            this.globeTrackVisibleBarButtonItem,
            this.globeTrackVisibleBarCheckItem,
            this.mapTrackVisibleBarCheckItem,
            this.satTrackPointBarCheckItem,
            this.satInfoBarButtonItem});
            this.barManager.MaxItemId = 25;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(766, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 512);
            this.barDockControlBottom.Size = new System.Drawing.Size(766, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 512);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(766, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 512);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "sat";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "g";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "sat";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "globe";
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 4;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "barLinkContainerItem1";
            this.barLinkContainerItem1.Id = 5;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "addButtonItem";
            this.barButtonItem5.Id = 6;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // addSatBarLinkContainerItem
            // 
            this.addSatBarLinkContainerItem.Caption = "addSatBarLinkContainerItem";
            this.addSatBarLinkContainerItem.Id = 7;
            this.addSatBarLinkContainerItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            this.addSatBarLinkContainerItem.Name = "addSatBarLinkContainerItem";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "addFromDBBarButtonItem";
            this.barButtonItem6.Id = 8;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // addSatBarSubItem
            // 
            this.addSatBarSubItem.Caption = "添加";
            this.addSatBarSubItem.Id = 9;
            this.addSatBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addFromDBBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addFromUIBarButtonItem)});
            this.addSatBarSubItem.Name = "addSatBarSubItem";
            // 
            // addFromDBBarButtonItem
            // 
            this.addFromDBBarButtonItem.Caption = "从数据库添加...";
            this.addFromDBBarButtonItem.Id = 10;
            this.addFromDBBarButtonItem.Name = "addFromDBBarButtonItem";
            this.addFromDBBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addFromDBBarButtonItem_ItemClick);
            // 
            // addFromUIBarButtonItem
            // 
            this.addFromUIBarButtonItem.Caption = "自定义创建...";
            this.addFromUIBarButtonItem.Id = 11;
            this.addFromUIBarButtonItem.Name = "addFromUIBarButtonItem";
            this.addFromUIBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addFromUIBarButtonItem_ItemClick);
            // 
            // deleteSatBarButtonItem
            // 
            this.deleteSatBarButtonItem.Caption = "移除";
            this.deleteSatBarButtonItem.Id = 12;
            this.deleteSatBarButtonItem.Name = "deleteSatBarButtonItem";
            this.deleteSatBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteSatBarButtonItem_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.Id = 13;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // removeAllSatBarButtonItem
            // 
            this.removeAllSatBarButtonItem.Caption = "移除所有";
            this.removeAllSatBarButtonItem.Id = 14;
            this.removeAllSatBarButtonItem.Name = "removeAllSatBarButtonItem";
            this.removeAllSatBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.removeAllSatBarButtonItem_ItemClick);
            // 
            // allSatVisibleBarButtonItem
            // 
            this.allSatVisibleBarButtonItem.Caption = "所有卫星可见";
            this.allSatVisibleBarButtonItem.Id = 15;
            this.allSatVisibleBarButtonItem.Name = "allSatVisibleBarButtonItem";
            // 
            // satVisibleBarSubItem
            // 
            this.satVisibleBarSubItem.Caption = "卫星可见性";
            this.satVisibleBarSubItem.Id = 16;
            this.satVisibleBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.globeSatVisibleBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mapSatVisibleBarCheckItem)});
            this.satVisibleBarSubItem.Name = "satVisibleBarSubItem";
            // 
            // globeSatVisibleBarCheckItem
            // 
            this.globeSatVisibleBarCheckItem.Caption = "在三维视图可见";
            this.globeSatVisibleBarCheckItem.Id = 17;
            this.globeSatVisibleBarCheckItem.Name = "globeSatVisibleBarCheckItem";
            this.globeSatVisibleBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.globeSatVisibleBarCheckItem_CheckedChanged);
            // 
            // mapSatVisibleBarCheckItem
            // 
            this.mapSatVisibleBarCheckItem.Caption = "在二维视图可见";
            this.mapSatVisibleBarCheckItem.Id = 18;
            this.mapSatVisibleBarCheckItem.Name = "mapSatVisibleBarCheckItem";
            this.mapSatVisibleBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mapSatVisibleBarCheckItem_CheckedChanged);
            // 
            // trackLineVisibleBarSubItem
            // 
            this.trackLineVisibleBarSubItem.Caption = "轨迹线可见性";
            this.trackLineVisibleBarSubItem.Id = 19;
            this.trackLineVisibleBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.globeTrackVisibleBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mapTrackVisibleBarCheckItem)});
            this.trackLineVisibleBarSubItem.Name = "trackLineVisibleBarSubItem";
            // 
            // globeTrackVisibleBarCheckItem
            // 
            this.globeTrackVisibleBarCheckItem.Caption = "在三维视图可见";
            this.globeTrackVisibleBarCheckItem.Id = 21;
            this.globeTrackVisibleBarCheckItem.Name = "globeTrackVisibleBarCheckItem";
            this.globeTrackVisibleBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.globeTrackVisibleBarCheckItem_CheckedChanged);
            // 
            // mapTrackVisibleBarCheckItem
            // 
            this.mapTrackVisibleBarCheckItem.Caption = "在二维视图可见";
            this.mapTrackVisibleBarCheckItem.Id = 22;
            this.mapTrackVisibleBarCheckItem.Name = "mapTrackVisibleBarCheckItem";
            this.mapTrackVisibleBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mapTrackVisibleBarCheckItem_CheckedChanged);
            // 
            // globeTrackVisibleBarButtonItem
            // 
            this.globeTrackVisibleBarButtonItem.Caption = "三维可见";
            this.globeTrackVisibleBarButtonItem.Id = 20;
            this.globeTrackVisibleBarButtonItem.Name = "globeTrackVisibleBarButtonItem";
            // 
            // satTrackPointBarCheckItem
            // 
            this.satTrackPointBarCheckItem.Caption = "星下点可见性";
            this.satTrackPointBarCheckItem.Id = 23;
            this.satTrackPointBarCheckItem.Name = "satTrackPointBarCheckItem";
            this.satTrackPointBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.satTrackPointBarCheckItem_CheckedChanged);
            // 
            // satInfoBarButtonItem
            // 
            this.satInfoBarButtonItem.Caption = "详细信息";
            this.satInfoBarButtonItem.Id = 24;
            this.satInfoBarButtonItem.Name = "satInfoBarButtonItem";
            // 
            // satInfoDockPanel
            // 
            this.satInfoDockPanel.Controls.Add(this.controlContainer2);
            this.satInfoDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.satInfoDockPanel.ID = new System.Guid("981327fd-a586-4501-8401-198142409ae3");
            this.satInfoDockPanel.Location = new System.Drawing.Point(0, 337);
            this.satInfoDockPanel.Name = "satInfoDockPanel";
            this.satInfoDockPanel.OriginalSize = new System.Drawing.Size(200, 175);
            this.satInfoDockPanel.Size = new System.Drawing.Size(766, 175);
            this.satInfoDockPanel.Text = "卫星信息";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.satInfoTreeList);
            this.controlContainer2.Location = new System.Drawing.Point(4, 24);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(758, 147);
            this.controlContainer2.TabIndex = 0;
            // 
            // satInfoTreeList
            // 
            this.satInfoTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameTreeListColumn,
            this.idTreeListColumn});
            this.satInfoTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.satInfoTreeList.Location = new System.Drawing.Point(0, 0);
            this.satInfoTreeList.Name = "satInfoTreeList";
            this.satInfoTreeList.OptionsBehavior.Editable = false;
            this.satInfoTreeList.OptionsMenu.EnableColumnMenu = false;
            this.satInfoTreeList.OptionsMenu.EnableFooterMenu = false;
            this.satInfoTreeList.OptionsMenu.ShowAutoFilterRowItem = false;
            this.satInfoTreeList.OptionsView.ShowCheckBoxes = true;
            this.satInfoTreeList.Size = new System.Drawing.Size(758, 147);
            this.satInfoTreeList.TabIndex = 0;
            this.satInfoTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.satInfoTreeList_AfterCheckNode);
            this.satInfoTreeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.satInfoTreeList_MouseClick);
            // 
            // nameTreeListColumn
            // 
            this.nameTreeListColumn.Caption = "名称";
            this.nameTreeListColumn.FieldName = "nameTreeListColumn";
            this.nameTreeListColumn.MinWidth = 32;
            this.nameTreeListColumn.Name = "nameTreeListColumn";
            this.nameTreeListColumn.OptionsColumn.AllowEdit = false;
            this.nameTreeListColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameTreeListColumn.OptionsColumn.ReadOnly = true;
            this.nameTreeListColumn.Visible = true;
            this.nameTreeListColumn.VisibleIndex = 0;
            this.nameTreeListColumn.Width = 91;
            // 
            // idTreeListColumn
            // 
            this.idTreeListColumn.Caption = "ID";
            this.idTreeListColumn.FieldName = "idTreeListColumn";
            this.idTreeListColumn.Name = "idTreeListColumn";
            this.idTreeListColumn.Visible = true;
            this.idTreeListColumn.VisibleIndex = 1;
            // 
            // xtraTabbedMdiManager
            // 
            this.xtraTabbedMdiManager.Controller = this.barAndDockingController;
            this.xtraTabbedMdiManager.FloatOnDrag = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabbedMdiManager.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabbedMdiManager.MdiParent = this;
            this.xtraTabbedMdiManager.ShowFloatingDropHint = DevExpress.Utils.DefaultBoolean.True;
            // 
            // axLicenseControl1
            // 
            this.axLicenseControl1.Enabled = true;
            this.axLicenseControl1.Location = new System.Drawing.Point(701, 46);
            this.axLicenseControl1.Name = "axLicenseControl1";
            this.axLicenseControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axLicenseControl1.OcxState")));
            this.axLicenseControl1.Size = new System.Drawing.Size(32, 32);
            this.axLicenseControl1.TabIndex = 6;
            // 
            // timerGroupControl
            // 
            this.timerGroupControl.Controls.Add(this.simpleButton2);
            this.timerGroupControl.Controls.Add(this.simpleButton1);
            this.timerGroupControl.Controls.Add(this.dateEdit);
            this.timerGroupControl.Controls.Add(this.timeEdit);
            this.timerGroupControl.Location = new System.Drawing.Point(0, 2);
            this.timerGroupControl.Name = "timerGroupControl";
            this.timerGroupControl.Size = new System.Drawing.Size(223, 90);
            this.timerGroupControl.TabIndex = 18;
            this.timerGroupControl.Text = "时间管理";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(184, 25);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(34, 23);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "e";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(144, 27);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(33, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "S";
            // 
            // dateEdit
            // 
            this.dateEdit.EditValue = null;
            this.dateEdit.Location = new System.Drawing.Point(5, 30);
            this.dateEdit.MenuManager = this.barManager;
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateEdit.Properties.Appearance.Options.UseFont = true;
            this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit.Size = new System.Drawing.Size(131, 20);
            this.dateEdit.TabIndex = 1;
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new System.DateTime(2012, 6, 4, 0, 0, 0, 0);
            this.timeEdit.Location = new System.Drawing.Point(5, 58);
            this.timeEdit.MenuManager = this.barManager;
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeEdit.Properties.Appearance.Options.UseFont = true;
            this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit.Size = new System.Drawing.Size(131, 20);
            this.timeEdit.TabIndex = 0;
            // 
            // satPopupMenu
            // 
            this.satPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addSatBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteSatBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeAllSatBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.satVisibleBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.trackLineVisibleBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.satTrackPointBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.satInfoBarButtonItem, true)});
            this.satPopupMenu.Manager = this.barManager;
            this.satPopupMenu.Name = "satPopupMenu";
            // 
            // globeLayerPopupMenu
            // 
            this.globeLayerPopupMenu.Manager = this.barManager;
            this.globeLayerPopupMenu.Name = "globeLayerPopupMenu";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 512);
            this.Controls.Add(this.timerGroupControl);
            this.Controls.Add(this.axLicenseControl1);
            this.Controls.Add(this.satInfoDockPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.Load += new EventHandler(MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.satInfoDockPanel.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.satInfoTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axLicenseControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerGroupControl)).EndInit();
            this.timerGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.globeLayerPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 卫星和卫星轨迹线的visible状态交由地图管理，通过ID找到对应的treeListNode节点
        /// 当visble状态更新时，对treelistnode节点的状态也进行修改
        /// </summary>
        Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> nodeCollection;
        /// <summary>
        /// 卫星ID与卫星名称之间的对应关系，用于从文件读进来的卫星和从数据库读进来的卫星的统一管理
        /// </summary>
        Dictionary<string, string> satIDList;
        #region "两个视图"
        /// <summary>
        /// 地图视图
        /// </summary>
        MapForm mapForm;
        /// <summary>
        /// 三维视图
        /// </summary>
        GlobeForm globeForm;

        #endregion

        /// <summary>
        /// True while the right-click handler loads the check items from the display models, so
        /// that the items' changed handlers do not take those changes for the user's.
        /// </summary>
        bool isLoadingMenu;

        /// <summary>
        /// Keeps the "卫星" root and its children in step, and maps each check state onto map
        /// satellite and map track-line visibility together. The globe display manager is not
        /// called here.
        /// </summary>
        private void satInfoTreeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            //第二级
            if (e.Node.Level != 0)
            {
                // Column 0 holds the text, so the parent's text decides which branch applies;
                // children of any other root are ignored.
                switch (e.Node.ParentNode.GetValue(0).ToString())
                {
                    case "卫星":
                        if (e.Node.Checked)
                        {
                            // Checking any child forces the root on. The inner test avoids setting
                            // a value that is already true.
                            if (!e.Node.ParentNode.Checked)
                                e.Node.ParentNode.Checked = true;
                        }
                        else
                        {
                            // n records whether any sibling is still checked. For example, with
                            // three children of which only one is checked, unchecking that one
                            // leaves n false and the root is unchecked.
                            bool n = false;
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in e.Node.ParentNode.Nodes)
                            {
                                if (node.Checked)
                                {
                                    n = true;
                                    break;
                                }
                            }
                            if (!n)
                                e.Node.ParentNode.Checked = false;
                        }
                        // The node text must be a key in satIDList, or the indexer throws. The
                        // same name-to-ID lookup feeds both calls.
                        PublicWorkSpace.mapDisplayManager.SetSatVisible(satIDList[e.Node.GetValue(0).ToString()], e.Node.Checked);
                        PublicWorkSpace.mapDisplayManager.SetTrackLineVisible(satIDList[e.Node.GetValue(0).ToString()], e.Node.Checked);
                        break;
                    default:
                        break;
                }
            }
            else
                switch (e.Node.GetValue(0).ToString())
                {
                    case "卫星":
                        // A root check change is pushed down to every child, so all satellites
                        // become visible or hidden on the map at once.
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in e.Node.Nodes)
                        {
                            // Children that already match the root are skipped, so their display
                            // managers are not called again.
                            if (node.Checked != e.Node.Checked)
                            {
                                PublicWorkSpace.mapDisplayManager.SetSatVisible(satIDList[node.GetValue(0).ToString()], e.Node.Checked);
                                PublicWorkSpace.mapDisplayManager.SetTrackLineVisible(satIDList[node.GetValue(0).ToString()], e.Node.Checked);
                                // The child check is set after the manager calls, which keeps the
                                // tree from showing a state the map has not taken.
                                node.Checked = e.Node.Checked;
                            }
                        }
                        break;
                    default:
                        break;
                }
        }

        /// <summary>
        /// Sizes the window, builds the tree roots and dictionaries, sets the clock editors, opens
        /// both views and initialises the shared workspace. Everything else in the form depends on
        /// this having run.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Takes 80% of the primary screen in each direction; a 1920x1080 screen gives
            // 1536x864.
            this.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 0.8);
            this.Height = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height * 0.8);
            nodeCollection = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>();
            satIDList = new Dictionary<string, string>();
            DevExpress.XtraTreeList.Nodes.TreeListNode satTreeListNode;
            DevExpress.XtraTreeList.Nodes.TreeListNode globalLayerTreeListNode;
            // Root texts double as nodeCollection keys and as the switch labels in the check and
            // right-click handlers, so all of them must match exactly.
            satTreeListNode = this.satInfoTreeList.Nodes.Add(new object[] { "卫星" });
            nodeCollection.Add("卫星", satTreeListNode);
            globalLayerTreeListNode = this.satInfoTreeList.Nodes.Add(new object[] { "三维视图图层" });
            nodeCollection.Add("三维视图图层", globalLayerTreeListNode);


            // Both editors start at the current local time.
            dateEdit.DateTime = DateTime.Now;
            timeEdit.Time = DateTime.Now;

            // Both views become MDI children, so xtraTabbedMdiManager shows them as tabs with
            // their headers at the bottom.
            mapForm = new MapForm();
            mapForm.MdiParent = this;
            mapForm.Show();
            globeForm = new GlobeForm();
            globeForm.MdiParent = this;
            globeForm.Show();
            // The view controls are fetched only after both forms have been created and shown.
            ESRI.ArcGIS.Controls.AxMapControl mapControl = mapForm.GetMapControl();
            FC.GEPluginCtrls.GEWebBrowser globeControl = globeForm.GetGlobeControl();
            // Only from this call on can PublicWorkSpace's managers and data cache be used by the
            // add, delete and visibility handlers.
            PublicWorkSpace.Initlize(ref mapControl, ref globeControl);
        }

        #region 卫星元素的右键菜单

        private void addFromDBBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddSatFromDB();
        }

        private void addFromUIBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddSatFromUI();
        }

        /// <summary>
        /// Removes the focused satellite from the manager, then from satIDList, then from the tree.
        /// If the manager throws, the dictionary and the tree are left unchanged and a message is
        /// shown.
        /// </summary>
        private void deleteSatBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The manager is called with the ID, and the focused node's text is only the key
                // for finding it.
                PublicWorkSpace.satelliteManager.DeleteSat(satIDList[satInfoTreeList.FocusedNode.GetValue(0).ToString()]);
                satIDList.Remove(satInfoTreeList.FocusedNode.GetValue(0).ToString());
                // The focused node is the one set by the right-click handler before the menu
                // opened, a child of the "卫星" root.
                satInfoTreeList.FocusedNode.ParentNode.Nodes.Remove(satInfoTreeList.FocusedNode);

            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show("移除失败！错误信息：" + Environment.NewLine + error.Message, "错误");
            }
        }

        /// <summary>
        /// Runs only from the root's menu, where this item is enabled, so the focused node is the
        /// "卫星" root itself.
        /// </summary>
        private void removeAllSatBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The manager clears first; the tree children, the name-to-ID map and the root
                // check are cleared only if that call returns without throwing.
                PublicWorkSpace.satelliteManager.DeleteAllSat();
                satInfoTreeList.FocusedNode.Nodes.Clear();
                satIDList.Clear();
                satInfoTreeList.FocusedNode.Checked = false;
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show("移除失败！错误信息：" + Environment.NewLine + error.Message, "错误");
            }
        }
        /// <summary>
        /// Sets one kind of visibility from the menu: on the "卫星" root for each satellite whose
        /// display model differs from the item, else for the focused satellite.
        /// </summary>
        private void SetFocusedSatVisible(Func<SatDisplayModel, bool> isVisible, Action<string, bool> setVisible, bool visible)
        {
            // Ignores the change while the right-click handler is writing model states into the
            // check items.
            if (isLoadingMenu) return;
            //全部东西
            if (satInfoTreeList.FocusedNode.Level == 0)
            {
                // On the root, each child is looked up by name and then by ID in the display-model
                // cache. Only satellites whose current flag differs from the item get the setter
                // call.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in satInfoTreeList.FocusedNode.Nodes)
                {
                    string satID = satIDList[node.GetValue(0).ToString()];
                    // The ID must exist in SatDisplayModelCollection, or the indexer throws.
                    if (isVisible(PublicWorkSpace.dataCache.SatDisplayModelCollection[satID]) != visible)
                    {
                        setVisible(satID, visible);
                    }
                }
            }
            //单个卫星
            else
            {
                // A single satellite gets the setter call directly, without comparing against its
                // model.
                setVisible(satIDList[satInfoTreeList.FocusedNode.GetValue(0).ToString()], visible);
            }
        }
        private void globeSatVisibleBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Globe satellite visibility, compared against the model's isGlobeSatVisible flag.
            SetFocusedSatVisible(model => model.isGlobeSatVisible, PublicWorkSpace.globeDisplayManager.SetSatVisible, globeSatVisibleBarCheckItem.Checked);
        }
        /// <summary>
        /// Map satellite visibility is handled apart from the shared helper, because it compares
        /// against, and also updates, the tree node's check, which the AfterCheckNode handler ties
        /// to map visibility.
        /// </summary>
        private void mapSatVisibleBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (isLoadingMenu) return;
            //全部东西
            if (satInfoTreeList.FocusedNode.Level == 0)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in satInfoTreeList.FocusedNode.Nodes)
                {
                    if (node.Checked != mapSatVisibleBarCheckItem.Checked)
                    {
                        PublicWorkSpace.mapDisplayManager.SetSatVisible(satIDList[node.GetValue(0).ToString()], mapSatVisibleBarCheckItem.Checked);
                        // The manager is updated first and the node check after it, so the tree
                        // matches the new map state.
                        node.Checked = mapSatVisibleBarCheckItem.Checked;
                    }
                }
            }
            //单个卫星
            else
            {
                // For one satellite, both the map and its node follow the menu item without a
                // comparison.
                PublicWorkSpace.mapDisplayManager.SetSatVisible(satIDList[satInfoTreeList.FocusedNode.GetValue(0).ToString()], mapSatVisibleBarCheckItem.Checked);
                satInfoTreeList.FocusedNode.Checked = mapSatVisibleBarCheckItem.Checked;

            }
        }
        private void globeTrackVisibleBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Globe track-line visibility, compared against isGlobeTracklineVisible.
            SetFocusedSatVisible(model => model.isGlobeTracklineVisible, PublicWorkSpace.globeDisplayManager.SetTrackLineVisible, globeTrackVisibleBarCheckItem.Checked);
        }
        private void mapTrackVisibleBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Map track-line visibility; on the root it compares against the cached model and does
            // not change tree checks.
            SetFocusedSatVisible(model => model.isMapTrackLineVisible, PublicWorkSpace.mapDisplayManager.SetTrackLineVisible, mapTrackVisibleBarCheckItem.Checked);
        }
        #endregion
        /// <summary>
        /// Shows satPopupMenu for the "卫星" root or its children after loading the check items from
        /// the cached display models. Other nodes and other mouse buttons show no menu.
        /// </summary>
        private void satInfoTreeList_MouseClick(object sender, MouseEventArgs e)
        {
            //出现对应节点的右键菜单
            if (e.Button == MouseButtons.Right)
            {

                // Hit-testing the click point gives the node under it. Over empty space Node is
                // null, and nothing happens.
                var info = satInfoTreeList.CalcHitInfo(e.Location);
                //如果所在的点不为空，则执行
                if (info.Node != null)
                {
                    // The menu handlers act on FocusedNode, so the clicked node is focused before
                    // the menu opens.
                    satInfoTreeList.SetFocusedNode(info.Node);
                    // Set before the check items are written, so that their CheckedChanged
                    // handlers return early for these changes.
                    isLoadingMenu = true;
                    try
                    {
                        if (info.Node.Level == 0)
                        {
                            switch (info.Node.GetValue(0).ToString())
                            {
                                case "卫星":
                                    // On the root, an item is checked if any satellite has that
                                    // flag set. With two satellites and only one visible on the
                                    // globe, the globe item shows checked, and unchecking it hides
                                    // both.
                                    bool globeTrackState = false;
                                    bool mapTrackState = false;
                                    bool globeSatState = false;
                                    bool mapSatState = false;
                                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in info.Node.Nodes)
                                    {
                                        // This requires every child name to be in satIDList and
                                        // every ID to be in SatDisplayModelCollection. A miss
                                        // throws, and then no menu appears and a message says why.
                                        string satID = satIDList[node.GetValue(0).ToString()];
                                        if (PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isGlobeTracklineVisible)
                                            globeTrackState = true;
                                        if (PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isMapTrackLineVisible)
                                            mapTrackState = true;
                                        if (PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isMapSatVisible)
                                           mapSatState = true;
                                        if (PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isGlobeSatVisible)
                                           globeSatState = true;
                                    }
                                    globeTrackVisibleBarCheckItem.Checked = globeTrackState;
                                    mapTrackVisibleBarCheckItem.Checked = mapTrackState;
                                    globeSatVisibleBarCheckItem.Checked = globeSatState;
                                    mapSatVisibleBarCheckItem.Checked = mapSatState;
                                    // The root can clear everything but cannot be deleted or
                                    // inspected on its own.
                                    removeAllSatBarButtonItem.Enabled = true;
                                    deleteSatBarButtonItem.Enabled = false;
                                    satInfoBarButtonItem.Enabled = false;
                                    satPopupMenu.ShowPopup(satInfoTreeList.PointToScreen(e.Location));
                                    break;
                                // The layer root has no menu.
                                case "三维视图图层":
                                    break;
                                default:
                                    break;
                            }

                        }
                        else
                        {
                            //动态菜单出现前的状态更新
                            switch (info.Node.ParentNode.GetValue(0).ToString())
                            {
                                case "卫星":
                                    // The child's text must be a satIDList key, and its ID must be
                                    // in the display-model cache.
                                    string satID = satIDList[info.Node.GetValue(0).ToString()];
                                    globeSatVisibleBarCheckItem.Checked =PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isGlobeSatVisible;
                                    mapSatVisibleBarCheckItem.Checked = PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isMapSatVisible;
                                    globeTrackVisibleBarCheckItem.Checked = PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isGlobeTracklineVisible;
                                    mapTrackVisibleBarCheckItem.Checked = PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isMapTrackLineVisible;
                                    // A single satellite can be deleted or inspected, but not
                                    // cleared as a group.
                                    satInfoBarButtonItem.Enabled = true;
                                    removeAllSatBarButtonItem.Enabled = false;
                                    deleteSatBarButtonItem.Enabled = true;
                                    satPopupMenu.ShowPopup(satInfoTreeList.PointToScreen(e.Location));
                                    break;
                                case "三维视图图层":
                                    break;
                                default:
                                    break;
                            }
                        }

                    }
                    catch (Exception error)
                    {
                        System.Windows.Forms.MessageBox.Show("菜单加载失败！错误信息：" + Environment.NewLine + error.Message, "错误");
                    }
                    // Reset after the try/catch, so a failed lookup never leaves the check items'
                    // handlers muted.
                    isLoadingMenu = false;
                }
            }
        }



        private void satTrackPointBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }


    }
}
