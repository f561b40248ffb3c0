namespace M_P_COOPMED_INITIAL
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl pnl_info;
        private DevExpress.XtraEditors.GroupControl pnl_btn;
        private DevExpress.XtraEditors.SimpleButton btn_store;
        private DevExpress.XtraGrid.GridControl grd_info;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_info;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem lbl_area;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmb_area;
        private DevExpress.XtraBars.BarStaticItem lbl_no;
        private DevExpress.XtraBars.BarEditItem bei_medno;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit tbx_medno;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit tbx_accountname;
        private DevExpress.XtraBars.BarLargeButtonItem btn_refresh;
        private DevExpress.XtraBars.BarLargeButtonItem btn_quit;
        private DevExpress.XtraGrid.Columns.GridColumn 医疗证号;
        private DevExpress.XtraGrid.Columns.GridColumn 户主姓名;
        private DevExpress.XtraGrid.Columns.GridColumn 所属区划;
        private DevExpress.XtraGrid.Columns.GridColumn 家庭住址;
        private DevExpress.XtraGrid.Columns.GridColumn 初始余额;
        private DevExpress.XtraGrid.Columns.GridColumn 当前余额;
        private DevExpress.XtraGrid.Columns.GridColumn 录入人;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        public DevExpress.XtraGrid.Columns.GridColumn 录入时间;
        private DevExpress.XtraGrid.Columns.GridColumn 家庭帐户余额;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit tbx_py;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn 区划编码;
        private DevExpress.XtraGrid.Columns.GridColumn 区划名称;
        private DevExpress.XtraGrid.Columns.GridColumn 拼音码;
        private DevExpress.XtraGrid.Columns.GridColumn 五笔码;
        private DevExpress.XtraGrid.Columns.GridColumn 状态;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
        private DevExpress.XtraGrid.Columns.GridColumn 区划代码;
        

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl_info = new DevExpress.XtraEditors.GroupControl();
            this.grd_info = new DevExpress.XtraGrid.GridControl();
            this.grv_info = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.医疗证号 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.户主姓名 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.区划代码 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.所属区划 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.家庭住址 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.初始余额 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.当前余额 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.家庭帐户余额 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.录入人 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.录入时间 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnl_btn = new DevExpress.XtraEditors.GroupControl();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_store = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.lbl_area = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tbx_py = new DevExpress.XtraEditors.TextEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.区划编码 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.区划名称 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.拼音码 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.五笔码 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.状态 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbl_no = new DevExpress.XtraBars.BarStaticItem();
            this.bei_medno = new DevExpress.XtraBars.BarEditItem();
            this.tbx_medno = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btn_refresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_quit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.cmb_area = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tbx_accountname = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_info)).BeginInit();
            this.pnl_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_btn)).BeginInit();
            this.pnl_btn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_py.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_medno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_area)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_accountname)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_info
            // 
            this.pnl_info.Controls.Add(this.grd_info);
            this.pnl_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_info.Location = new System.Drawing.Point(0, 42);
            this.pnl_info.Name = "pnl_info";
            this.pnl_info.Size = new System.Drawing.Size(843, 378);
            this.pnl_info.TabIndex = 1;
            // 
            // grd_info
            // 
            this.grd_info.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // grd_info.EmbeddedNavigator
            // 
            this.grd_info.EmbeddedNavigator.Name = "";
            this.grd_info.Location = new System.Drawing.Point(2, 21);
            this.grd_info.MainView = this.grv_info;
            this.grd_info.Name = "grd_info";
            this.grd_info.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.grd_info.Size = new System.Drawing.Size(839, 355);
            this.grd_info.TabIndex = 0;
            this.grd_info.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_info});
            // 
            // grv_info
            // 
            this.grv_info.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.医疗证号,
            this.户主姓名,
            this.区划代码,
            this.所属区划,
            this.家庭住址,
            this.初始余额,
            this.当前余额,
            this.家庭帐户余额,
            this.录入人,
            this.录入时间});
            this.grv_info.GridControl = this.grd_info;
            this.grv_info.Name = "grv_info";
            this.grv_info.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grv_info_CellValueChanged);
            // 
            // 医疗证号
            // 
            this.医疗证号.AppearanceHeader.Options.UseTextOptions = true;
            this.医疗证号.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.医疗证号.Caption = "医疗证号";
            this.医疗证号.FieldName = "医疗证号";
            this.医疗证号.Name = "医疗证号";
            this.医疗证号.OptionsColumn.AllowEdit = false;
            this.医疗证号.Visible = true;
            this.医疗证号.VisibleIndex = 0;
            // 
            // 户主姓名
            // 
            this.户主姓名.AppearanceHeader.Options.UseTextOptions = true;
            this.户主姓名.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.户主姓名.Caption = "户主姓名";
            this.户主姓名.FieldName = "户主姓名";
            this.户主姓名.Name = "户主姓名";
            this.户主姓名.OptionsColumn.AllowEdit = false;
            this.户主姓名.Visible = true;
            this.户主姓名.VisibleIndex = 1;
            // 
            // 区划代码
            // 
            this.区划代码.Caption = "区划代码";
            this.区划代码.FieldName = "区划代码";
            this.区划代码.Name = "区划代码";
            // 
            // 所属区划
            // 
            this.所属区划.AppearanceHeader.Options.UseTextOptions = true;
            this.所属区划.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.所属区划.Caption = "所属区划";
            this.所属区划.FieldName = "所属区划";
            this.所属区划.Name = "所属区划";
            this.所属区划.OptionsColumn.AllowEdit = false;
            this.所属区划.Visible = true;
            this.所属区划.VisibleIndex = 2;
            // 
            // 家庭住址
            // 
            this.家庭住址.AppearanceHeader.Options.UseTextOptions = true;
            this.家庭住址.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.家庭住址.Caption = "家庭住址";
            this.家庭住址.FieldName = "家庭住址";
            this.家庭住址.Name = "家庭住址";
            this.家庭住址.OptionsColumn.AllowEdit = false;
            this.家庭住址.Visible = true;
            this.家庭住址.VisibleIndex = 3;
            // 
            // 初始余额
            // 
            this.初始余额.AppearanceHeader.Options.UseTextOptions = true;
            this.初始余额.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.初始余额.Caption = "初始余额";
            this.初始余额.ColumnEdit = this.repositoryItemTextEdit1;
            this.初始余额.FieldName = "初始余额";
            this.初始余额.Name = "初始余额";
            this.初始余额.Visible = true;
            this.初始余额.VisibleIndex = 4;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // 当前余额
            // 
            this.当前余额.AppearanceHeader.Options.UseTextOptions = true;
            this.当前余额.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.当前余额.Caption = "当前余额";
            this.当前余额.FieldName = "当前余额";
            this.当前余额.Name = "当前余额";
            this.当前余额.OptionsColumn.AllowEdit = false;
            this.当前余额.Visible = true;
            this.当前余额.VisibleIndex = 5;
            // 
            // 家庭帐户余额
            // 
            this.家庭帐户余额.AppearanceHeader.Options.UseTextOptions = true;
            this.家庭帐户余额.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.家庭帐户余额.Caption = "家庭帐户余额";
            this.家庭帐户余额.FieldName = "家庭帐户余额";
            this.家庭帐户余额.Name = "家庭帐户余额";
            this.家庭帐户余额.OptionsColumn.AllowEdit = false;
            // 
            // 录入人
            // 
            this.录入人.AppearanceHeader.Options.UseTextOptions = true;
            this.录入人.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.录入人.Caption = "录入人";
            this.录入人.FieldName = "录入人";
            this.录入人.Name = "录入人";
            this.录入人.OptionsColumn.AllowEdit = false;
            this.录入人.Visible = true;
            this.录入人.VisibleIndex = 6;
            // 
            // 录入时间
            // 
            this.录入时间.AppearanceHeader.Options.UseTextOptions = true;
            this.录入时间.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.录入时间.Caption = "录入时间";
            this.录入时间.FieldName = "录入时间";
            this.录入时间.Name = "录入时间";
            this.录入时间.OptionsColumn.AllowEdit = false;
            this.录入时间.Visible = true;
            this.录入时间.VisibleIndex = 7;
            // 
            // pnl_btn
            // 
            this.pnl_btn.Controls.Add(this.btn_cancel);
            this.pnl_btn.Controls.Add(this.btn_store);
            this.pnl_btn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_btn.Location = new System.Drawing.Point(0, 420);
            this.pnl_btn.Name = "pnl_btn";
            this.pnl_btn.Size = new System.Drawing.Size(843, 65);
            this.pnl_btn.TabIndex = 1;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.Image = global::M_P_COOPMED_INITIAL.Properties.Resources.退回;
            this.btn_cancel.Location = new System.Drawing.Point(645, 29);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 30);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "取消(&C)";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_store
            // 
            this.btn_store.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_store.Image = global::M_P_COOPMED_INITIAL.Properties.Resources.保存;
            this.btn_store.Location = new System.Drawing.Point(741, 29);
            this.btn_store.Name = "btn_store";
            this.btn_store.Size = new System.Drawing.Size(90, 30);
            this.btn_store.TabIndex = 0;
            this.btn_store.Text = "保存(&S)";
            this.btn_store.Click += new System.EventHandler(this.btn_store_Click);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.lbl_area,
            this.lbl_no,
            this.bei_medno,
            this.btn_refresh,
            this.btn_quit,
            this.barEditItem1});
            this.barManager1.MaxItemId = 14;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cmb_area,
            this.tbx_medno,
            this.tbx_accountname,
            this.repositoryItemPopupContainerEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lbl_area),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItem1, "", false, true, true, 164),
            new DevExpress.XtraBars.LinkPersistInfo(this.lbl_no, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.bei_medno, "", false, true, true, 125),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_refresh, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_quit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.Text = "Tools";
            // 
            // lbl_area
            // 
            this.lbl_area.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbl_area.Caption = " 所属区域";
            this.lbl_area.Id = 0;
            this.lbl_area.Name = "lbl_area";
            this.lbl_area.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemPopupContainerEdit1;
            this.barEditItem1.Id = 13;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupControl = this.popupContainerControl1;
            this.repositoryItemPopupContainerEdit1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit1_Popup);
            this.repositoryItemPopupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit1_QueryResultValue);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.panelControl1);
            this.popupContainerControl1.Controls.Add(this.gridControl1);
            this.popupContainerControl1.Location = new System.Drawing.Point(71, 32);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(345, 212);
            this.popupContainerControl1.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tbx_py);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(345, 26);
            this.panelControl1.TabIndex = 2;
            // 
            // tbx_py
            // 
            this.tbx_py.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbx_py.Location = new System.Drawing.Point(2, 2);
            this.tbx_py.Name = "tbx_py";
            this.tbx_py.Size = new System.Drawing.Size(341, 21);
            this.tbx_py.TabIndex = 0;
            this.tbx_py.EditValueChanged += new System.EventHandler(this.tbx_py_EditValueChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControl1.EmbeddedNavigator
            // 
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(345, 212);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.区划编码,
            this.区划名称,
            this.拼音码,
            this.五笔码,
            this.状态});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // 区划编码
            // 
            this.区划编码.AppearanceHeader.Options.UseTextOptions = true;
            this.区划编码.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.区划编码.Caption = "区划编码";
            this.区划编码.FieldName = "区划编码";
            this.区划编码.Name = "区划编码";
            this.区划编码.OptionsColumn.AllowEdit = false;
            this.区划编码.Visible = true;
            this.区划编码.VisibleIndex = 0;
            // 
            // 区划名称
            // 
            this.区划名称.AppearanceHeader.Options.UseTextOptions = true;
            this.区划名称.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.区划名称.Caption = "区划名称";
            this.区划名称.FieldName = "区划名称";
            this.区划名称.Name = "区划名称";
            this.区划名称.OptionsColumn.AllowEdit = false;
            this.区划名称.Visible = true;
            this.区划名称.VisibleIndex = 1;
            // 
            // 拼音码
            // 
            this.拼音码.AppearanceHeader.Options.UseTextOptions = true;
            this.拼音码.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.拼音码.Caption = "拼音码";
            this.拼音码.FieldName = "拼音码";
            this.拼音码.Name = "拼音码";
            this.拼音码.OptionsColumn.AllowEdit = false;
            this.拼音码.Visible = true;
            this.拼音码.VisibleIndex = 2;
            // 
            // 五笔码
            // 
            this.五笔码.AppearanceHeader.Options.UseTextOptions = true;
            this.五笔码.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.五笔码.Caption = "五笔码";
            this.五笔码.FieldName = "五笔码";
            this.五笔码.Name = "五笔码";
            this.五笔码.OptionsColumn.AllowEdit = false;
            this.五笔码.Visible = true;
            this.五笔码.VisibleIndex = 3;
            // 
            // 状态
            // 
            this.状态.AppearanceHeader.Options.UseTextOptions = true;
            this.状态.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.状态.Caption = "状态";
            this.状态.FieldName = "状态";
            this.状态.Name = "状态";
            this.状态.OptionsColumn.AllowEdit = false;
            this.状态.Visible = true;
            this.状态.VisibleIndex = 4;
            // 
            // lbl_no
            // 
            this.lbl_no.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbl_no.Caption = "合作医疗证号";
            this.lbl_no.Id = 2;
            this.lbl_no.Name = "lbl_no";
            this.lbl_no.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bei_medno
            // 
            this.bei_medno.Caption = "barEditItem2";
            this.bei_medno.Edit = this.tbx_medno;
            this.bei_medno.Id = 3;
            this.bei_medno.Name = "bei_medno";
            // 
            // tbx_medno
            // 
            this.tbx_medno.AutoHeight = false;
            this.tbx_medno.Mask.EditMask = "[0-9]*";
            this.tbx_medno.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tbx_medno.Name = "tbx_medno";
            // 
            // btn_refresh
            // 
            this.btn_refresh.Caption = "刷新(&R)";
            this.btn_refresh.Glyph = global::M_P_COOPMED_INITIAL.Properties.Resources.刷新;
            this.btn_refresh.Id = 8;
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_refresh_ItemClick);
            // 
            // btn_quit
            // 
            this.btn_quit.Caption = "退出(&Q)";
            this.btn_quit.Glyph = global::M_P_COOPMED_INITIAL.Properties.Resources.退出;
            this.btn_quit.Id = 9;
            this.btn_quit.Name = "btn_quit";
            this.btn_quit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_quit_ItemClick);
            // 
            // cmb_area
            // 
            this.cmb_area.AutoHeight = false;
            this.cmb_area.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_area.Name = "cmb_area";
            // 
            // tbx_accountname
            // 
            this.tbx_accountname.AutoHeight = false;
            this.tbx_accountname.Name = "tbx_accountname";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 485);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.pnl_info);
            this.Controls.Add(this.pnl_btn);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainForm";
            this.Text = "家庭帐户初始化";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_info)).EndInit();
            this.pnl_info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_btn)).EndInit();
            this.pnl_btn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbx_py.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_medno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_area)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_accountname)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
