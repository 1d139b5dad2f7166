namespace PeldaVia {
    partial class Form1 {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pic_Main = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showFileListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpToParentFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpToChildFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unregistryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.originalSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDoublePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDoublePageLeftFlipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullScreenWindowModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.setAnywhereDoorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpToAnywhereDoorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.videoControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rewindToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showSiblingFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Open = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btn_FitWidth = new System.Windows.Forms.ToolStripButton();
            this.btn_FitHeight = new System.Windows.Forms.ToolStripButton();
            this.btn_Original = new System.Windows.Forms.ToolStripButton();
            this.btn_FullScreen = new System.Windows.Forms.ToolStripButton();
            this.btn_DoublePage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Property = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Info = new System.Windows.Forms.ToolStripButton();
            this.timer_Cache = new System.Windows.Forms.Timer(this.components);
            this.pic_Sub = new System.Windows.Forms.PictureBox();
            this.toolStrip_PlayCtrlBar = new System.Windows.Forms.ToolStrip();
            this.btn_PreFrame = new System.Windows.Forms.ToolStripButton();
            this.btn_Reverse = new System.Windows.Forms.ToolStripButton();
            this.btn_Pause = new System.Windows.Forms.ToolStripButton();
            this.btn_Play = new System.Windows.Forms.ToolStripButton();
            this.btn_Rewind = new System.Windows.Forms.ToolStripButton();
            this.btn_NextFrame = new System.Windows.Forms.ToolStripButton();
            this.btn_Stop = new System.Windows.Forms.ToolStripButton();
            this.panel_Image = new System.Windows.Forms.Panel();
            this.uiSetting = new PeldaVia.UISetting();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.pic_BarFront = new System.Windows.Forms.PictureBox();
            this.pic_BarBack = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Main)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Sub)).BeginInit();
            this.toolStrip_PlayCtrlBar.SuspendLayout();
            this.panel_Image.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_BarFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_BarBack)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Main
            // 
            resources.ApplyResources(this.pic_Main, "pic_Main");
            this.pic_Main.BackColor = System.Drawing.Color.Transparent;
            this.pic_Main.Name = "pic_Main";
            this.pic_Main.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_Main, resources.GetString("pic_Main.ToolTip"));
            this.pic_Main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Image_MouseDown);
            this.pic_Main.MouseLeave += new System.EventHandler(this.Image_MouseLeave);
            this.pic_Main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Image_MouseMove);
            this.pic_Main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Image_MouseUp);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectFileToolStripMenuItem,
            this.selectFolderToolStripMenuItem,
            this.showFileListToolStripMenuItem,
            this.previousFolderToolStripMenuItem,
            this.nextFolderToolStripMenuItem,
            this.jumpToParentFolderToolStripMenuItem,
            this.jumpToChildFolderToolStripMenuItem,
            this.registryToolStripMenuItem,
            this.unregistryToolStripMenuItem,
            this.fitWidthToolStripMenuItem,
            this.fitHeightToolStripMenuItem,
            this.originalSizeToolStripMenuItem,
            this.viewDoublePageToolStripMenuItem,
            this.viewDoublePageLeftFlipToolStripMenuItem,
            this.fullScreenWindowModeToolStripMenuItem,
            this.propertyToolStripMenuItem,
            this.toolStripSeparator3,
            this.setAnywhereDoorToolStripMenuItem,
            this.jumpToAnywhereDoorToolStripMenuItem,
            this.videoControlToolStripMenuItem,
            this.toolStripSeparator4,
            this.showSiblingFoldersToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
            // 
            // selectFileToolStripMenuItem
            // 
            resources.ApplyResources(this.selectFileToolStripMenuItem, "selectFileToolStripMenuItem");
            this.selectFileToolStripMenuItem.Name = "selectFileToolStripMenuItem";
            this.selectFileToolStripMenuItem.Click += new System.EventHandler(this.selectFile_Click);
            // 
            // selectFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.selectFolderToolStripMenuItem, "selectFolderToolStripMenuItem");
            this.selectFolderToolStripMenuItem.Name = "selectFolderToolStripMenuItem";
            this.selectFolderToolStripMenuItem.Click += new System.EventHandler(this.selectFolderToolStripMenuItem_Click);
            // 
            // showFileListToolStripMenuItem
            // 
            resources.ApplyResources(this.showFileListToolStripMenuItem, "showFileListToolStripMenuItem");
            this.showFileListToolStripMenuItem.Name = "showFileListToolStripMenuItem";
            this.showFileListToolStripMenuItem.Click += new System.EventHandler(this.showFileListToolStripMenuItem_Click);
            // 
            // previousFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.previousFolderToolStripMenuItem, "previousFolderToolStripMenuItem");
            this.previousFolderToolStripMenuItem.Name = "previousFolderToolStripMenuItem";
            this.previousFolderToolStripMenuItem.Click += new System.EventHandler(this.previousFolderToolStripMenuItem_Click);
            // 
            // nextFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.nextFolderToolStripMenuItem, "nextFolderToolStripMenuItem");
            this.nextFolderToolStripMenuItem.Name = "nextFolderToolStripMenuItem";
            this.nextFolderToolStripMenuItem.Click += new System.EventHandler(this.nextFolderToolStripMenuItem_Click);
            // 
            // jumpToParentFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.jumpToParentFolderToolStripMenuItem, "jumpToParentFolderToolStripMenuItem");
            this.jumpToParentFolderToolStripMenuItem.Name = "jumpToParentFolderToolStripMenuItem";
            this.jumpToParentFolderToolStripMenuItem.Click += new System.EventHandler(this.parentFolderToolStripMenuItem_Click);
            // 
            // jumpToChildFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.jumpToChildFolderToolStripMenuItem, "jumpToChildFolderToolStripMenuItem");
            this.jumpToChildFolderToolStripMenuItem.Name = "jumpToChildFolderToolStripMenuItem";
            this.jumpToChildFolderToolStripMenuItem.Click += new System.EventHandler(this.jumpToChildFolderToolStripMenuItem_Click);
            // 
            // registryToolStripMenuItem
            // 
            resources.ApplyResources(this.registryToolStripMenuItem, "registryToolStripMenuItem");
            this.registryToolStripMenuItem.Name = "registryToolStripMenuItem";
            this.registryToolStripMenuItem.Click += new System.EventHandler(this.registryToolStripMenuItem_Click);
            // 
            // unregistryToolStripMenuItem
            // 
            resources.ApplyResources(this.unregistryToolStripMenuItem, "unregistryToolStripMenuItem");
            this.unregistryToolStripMenuItem.Name = "unregistryToolStripMenuItem";
            this.unregistryToolStripMenuItem.Click += new System.EventHandler(this.unregistryToolStripMenuItem_Click);
            // 
            // fitWidthToolStripMenuItem
            // 
            resources.ApplyResources(this.fitWidthToolStripMenuItem, "fitWidthToolStripMenuItem");
            this.fitWidthToolStripMenuItem.Name = "fitWidthToolStripMenuItem";
            this.fitWidthToolStripMenuItem.Click += new System.EventHandler(this.FitWidth_Click);
            // 
            // fitHeightToolStripMenuItem
            // 
            resources.ApplyResources(this.fitHeightToolStripMenuItem, "fitHeightToolStripMenuItem");
            this.fitHeightToolStripMenuItem.Name = "fitHeightToolStripMenuItem";
            this.fitHeightToolStripMenuItem.Click += new System.EventHandler(this.FitHeight_Click);
            // 
            // originalSizeToolStripMenuItem
            // 
            resources.ApplyResources(this.originalSizeToolStripMenuItem, "originalSizeToolStripMenuItem");
            this.originalSizeToolStripMenuItem.Name = "originalSizeToolStripMenuItem";
            this.originalSizeToolStripMenuItem.Click += new System.EventHandler(this.Original_Click);
            // 
            // viewDoublePageToolStripMenuItem
            // 
            resources.ApplyResources(this.viewDoublePageToolStripMenuItem, "viewDoublePageToolStripMenuItem");
            this.viewDoublePageToolStripMenuItem.Name = "viewDoublePageToolStripMenuItem";
            this.viewDoublePageToolStripMenuItem.Click += new System.EventHandler(this.DoublePageRight_Click);
            // 
            // viewDoublePageLeftFlipToolStripMenuItem
            // 
            resources.ApplyResources(this.viewDoublePageLeftFlipToolStripMenuItem, "viewDoublePageLeftFlipToolStripMenuItem");
            this.viewDoublePageLeftFlipToolStripMenuItem.Name = "viewDoublePageLeftFlipToolStripMenuItem";
            this.viewDoublePageLeftFlipToolStripMenuItem.Click += new System.EventHandler(this.DoublePageLeft_Click);
            // 
            // fullScreenWindowModeToolStripMenuItem
            // 
            resources.ApplyResources(this.fullScreenWindowModeToolStripMenuItem, "fullScreenWindowModeToolStripMenuItem");
            this.fullScreenWindowModeToolStripMenuItem.Name = "fullScreenWindowModeToolStripMenuItem";
            this.fullScreenWindowModeToolStripMenuItem.Click += new System.EventHandler(this.FullScreen_Click);
            // 
            // propertyToolStripMenuItem
            // 
            resources.ApplyResources(this.propertyToolStripMenuItem, "propertyToolStripMenuItem");
            this.propertyToolStripMenuItem.Name = "propertyToolStripMenuItem";
            this.propertyToolStripMenuItem.Click += new System.EventHandler(this.property_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // setAnywhereDoorToolStripMenuItem
            // 
            resources.ApplyResources(this.setAnywhereDoorToolStripMenuItem, "setAnywhereDoorToolStripMenuItem");
            this.setAnywhereDoorToolStripMenuItem.Name = "setAnywhereDoorToolStripMenuItem";
            this.setAnywhereDoorToolStripMenuItem.Click += new System.EventHandler(this.setAnywhereDoorToolStripMenuItem_Click);
            // 
            // jumpToAnywhereDoorToolStripMenuItem
            // 
            resources.ApplyResources(this.jumpToAnywhereDoorToolStripMenuItem, "jumpToAnywhereDoorToolStripMenuItem");
            this.jumpToAnywhereDoorToolStripMenuItem.Name = "jumpToAnywhereDoorToolStripMenuItem";
            this.jumpToAnywhereDoorToolStripMenuItem.Click += new System.EventHandler(this.jumpToAnywhereDoorToolStripMenuItem_Click);
            // 
            // videoControlToolStripMenuItem
            // 
            resources.ApplyResources(this.videoControlToolStripMenuItem, "videoControlToolStripMenuItem");
            this.videoControlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousFrameToolStripMenuItem,
            this.reverseToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.playToolStripMenuItem,
            this.rewindToolStripMenuItem,
            this.nextFrameToolStripMenuItem,
            this.stopToolStripMenuItem});
            this.videoControlToolStripMenuItem.Name = "videoControlToolStripMenuItem";
            // 
            // previousFrameToolStripMenuItem
            // 
            resources.ApplyResources(this.previousFrameToolStripMenuItem, "previousFrameToolStripMenuItem");
            this.previousFrameToolStripMenuItem.Name = "previousFrameToolStripMenuItem";
            this.previousFrameToolStripMenuItem.Click += new System.EventHandler(this.PreFrame_Click);
            // 
            // reverseToolStripMenuItem
            // 
            resources.ApplyResources(this.reverseToolStripMenuItem, "reverseToolStripMenuItem");
            this.reverseToolStripMenuItem.Name = "reverseToolStripMenuItem";
            this.reverseToolStripMenuItem.Click += new System.EventHandler(this.Reverse_Click);
            // 
            // pauseToolStripMenuItem
            // 
            resources.ApplyResources(this.pauseToolStripMenuItem, "pauseToolStripMenuItem");
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.Pause_Click);
            // 
            // playToolStripMenuItem
            // 
            resources.ApplyResources(this.playToolStripMenuItem, "playToolStripMenuItem");
            this.playToolStripMenuItem.Name = "playToolStripMenuItem";
            this.playToolStripMenuItem.Click += new System.EventHandler(this.Play_Click);
            // 
            // rewindToolStripMenuItem
            // 
            resources.ApplyResources(this.rewindToolStripMenuItem, "rewindToolStripMenuItem");
            this.rewindToolStripMenuItem.Name = "rewindToolStripMenuItem";
            this.rewindToolStripMenuItem.Click += new System.EventHandler(this.Rewind_Click);
            // 
            // nextFrameToolStripMenuItem
            // 
            resources.ApplyResources(this.nextFrameToolStripMenuItem, "nextFrameToolStripMenuItem");
            this.nextFrameToolStripMenuItem.Name = "nextFrameToolStripMenuItem";
            this.nextFrameToolStripMenuItem.Click += new System.EventHandler(this.NextFrame_Click);
            // 
            // stopToolStripMenuItem
            // 
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.Stop_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // showSiblingFoldersToolStripMenuItem
            // 
            resources.ApplyResources(this.showSiblingFoldersToolStripMenuItem, "showSiblingFoldersToolStripMenuItem");
            this.showSiblingFoldersToolStripMenuItem.Name = "showSiblingFoldersToolStripMenuItem";
            this.showSiblingFoldersToolStripMenuItem.Click += new System.EventHandler(this.showSiblingFoldersToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Open,
            this.toolStripSeparator,
            this.btn_FitWidth,
            this.btn_FitHeight,
            this.btn_Original,
            this.btn_FullScreen,
            this.btn_DoublePage,
            this.toolStripSeparator1,
            this.btn_Property,
            this.toolStripSeparator2,
            this.btn_Info});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolTip1.SetToolTip(this.toolStrip1, resources.GetString("toolStrip1.ToolTip"));
            // 
            // btn_Open
            // 
            resources.ApplyResources(this.btn_Open, "btn_Open");
            this.btn_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Click += new System.EventHandler(this.selectFile_Click);
            // 
            // toolStripSeparator
            // 
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // btn_FitWidth
            // 
            resources.ApplyResources(this.btn_FitWidth, "btn_FitWidth");
            this.btn_FitWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_FitWidth.Name = "btn_FitWidth";
            this.btn_FitWidth.Click += new System.EventHandler(this.FitWidth_Click);
            // 
            // btn_FitHeight
            // 
            resources.ApplyResources(this.btn_FitHeight, "btn_FitHeight");
            this.btn_FitHeight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_FitHeight.Name = "btn_FitHeight";
            this.btn_FitHeight.Click += new System.EventHandler(this.FitHeight_Click);
            // 
            // btn_Original
            // 
            resources.ApplyResources(this.btn_Original, "btn_Original");
            this.btn_Original.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Original.Name = "btn_Original";
            this.btn_Original.Click += new System.EventHandler(this.Original_Click);
            // 
            // btn_FullScreen
            // 
            resources.ApplyResources(this.btn_FullScreen, "btn_FullScreen");
            this.btn_FullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_FullScreen.Name = "btn_FullScreen";
            this.btn_FullScreen.Click += new System.EventHandler(this.FullScreen_Click);
            // 
            // btn_DoublePage
            // 
            resources.ApplyResources(this.btn_DoublePage, "btn_DoublePage");
            this.btn_DoublePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_DoublePage.Name = "btn_DoublePage";
            this.btn_DoublePage.Click += new System.EventHandler(this.DoublePageRight_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btn_Property
            // 
            resources.ApplyResources(this.btn_Property, "btn_Property");
            this.btn_Property.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Property.Name = "btn_Property";
            this.btn_Property.Click += new System.EventHandler(this.property_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // btn_Info
            // 
            resources.ApplyResources(this.btn_Info, "btn_Info");
            this.btn_Info.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Info.Name = "btn_Info";
            this.btn_Info.Click += new System.EventHandler(this.btn_Info_Click);
            // 
            // timer_Cache
            // 
            this.timer_Cache.Interval = 10;
            this.timer_Cache.Tick += new System.EventHandler(this.timer_Cache_Tick);
            // 
            // pic_Sub
            // 
            resources.ApplyResources(this.pic_Sub, "pic_Sub");
            this.pic_Sub.Name = "pic_Sub";
            this.pic_Sub.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_Sub, resources.GetString("pic_Sub.ToolTip"));
            this.pic_Sub.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Image_MouseDown);
            this.pic_Sub.MouseLeave += new System.EventHandler(this.Image_MouseLeave);
            this.pic_Sub.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Image_MouseMove);
            this.pic_Sub.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Image_MouseUp);
            // 
            // toolStrip_PlayCtrlBar
            // 
            resources.ApplyResources(this.toolStrip_PlayCtrlBar, "toolStrip_PlayCtrlBar");
            this.toolStrip_PlayCtrlBar.ImageScalingSize = new System.Drawing.Size(29, 29);
            this.toolStrip_PlayCtrlBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_PreFrame,
            this.btn_Reverse,
            this.btn_Pause,
            this.btn_Play,
            this.btn_Rewind,
            this.btn_NextFrame,
            this.btn_Stop});
            this.toolStrip_PlayCtrlBar.Name = "toolStrip_PlayCtrlBar";
            this.toolTip1.SetToolTip(this.toolStrip_PlayCtrlBar, resources.GetString("toolStrip_PlayCtrlBar.ToolTip"));
            this.toolStrip_PlayCtrlBar.VisibleChanged += new System.EventHandler(this.toolStrip_PlayCtrlBar_VisibleChanged);
            this.toolStrip_PlayCtrlBar.MouseLeave += new System.EventHandler(this.toolStrip_PlayCtrlBar_MouseLeave);
            // 
            // btn_PreFrame
            // 
            resources.ApplyResources(this.btn_PreFrame, "btn_PreFrame");
            this.btn_PreFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_PreFrame.Name = "btn_PreFrame";
            this.btn_PreFrame.Click += new System.EventHandler(this.PreFrame_Click);
            // 
            // btn_Reverse
            // 
            resources.ApplyResources(this.btn_Reverse, "btn_Reverse");
            this.btn_Reverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Reverse.Name = "btn_Reverse";
            this.btn_Reverse.Click += new System.EventHandler(this.Reverse_Click);
            // 
            // btn_Pause
            // 
            resources.ApplyResources(this.btn_Pause, "btn_Pause");
            this.btn_Pause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Pause.Name = "btn_Pause";
            this.btn_Pause.Click += new System.EventHandler(this.Pause_Click);
            // 
            // btn_Play
            // 
            resources.ApplyResources(this.btn_Play, "btn_Play");
            this.btn_Play.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Play.Name = "btn_Play";
            this.btn_Play.Click += new System.EventHandler(this.Play_Click);
            // 
            // btn_Rewind
            // 
            resources.ApplyResources(this.btn_Rewind, "btn_Rewind");
            this.btn_Rewind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Rewind.Name = "btn_Rewind";
            this.btn_Rewind.Click += new System.EventHandler(this.Rewind_Click);
            // 
            // btn_NextFrame
            // 
            resources.ApplyResources(this.btn_NextFrame, "btn_NextFrame");
            this.btn_NextFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_NextFrame.Name = "btn_NextFrame";
            this.btn_NextFrame.Click += new System.EventHandler(this.NextFrame_Click);
            // 
            // btn_Stop
            // 
            resources.ApplyResources(this.btn_Stop, "btn_Stop");
            this.btn_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // panel_Image
            // 
            resources.ApplyResources(this.panel_Image, "panel_Image");
            this.panel_Image.Controls.Add(this.uiSetting);
            this.panel_Image.Controls.Add(this.lbl_Status);
            this.panel_Image.Controls.Add(this.pic_BarFront);
            this.panel_Image.Controls.Add(this.pic_BarBack);
            this.panel_Image.Controls.Add(this.pic_Sub);
            this.panel_Image.Controls.Add(this.pic_Main);
            this.panel_Image.Name = "panel_Image";
            this.toolTip1.SetToolTip(this.panel_Image, resources.GetString("panel_Image.ToolTip"));
            this.panel_Image.MouseLeave += new System.EventHandler(this.Image_MouseLeave);
            this.panel_Image.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Image_MouseMove);
            // 
            // uiSetting
            // 
            resources.ApplyResources(this.uiSetting, "uiSetting");
            this.uiSetting.BackColor = System.Drawing.SystemColors.Control;
            this.uiSetting.Name = "uiSetting";
            this.uiSetting.SelectedSortOption = PeldaVia.UISetting.SortOption.SystemDefine;
            this.toolTip1.SetToolTip(this.uiSetting, resources.GetString("uiSetting.ToolTip"));
            // 
            // lbl_Status
            // 
            resources.ApplyResources(this.lbl_Status, "lbl_Status");
            this.lbl_Status.BackColor = System.Drawing.Color.White;
            this.lbl_Status.Name = "lbl_Status";
            this.toolTip1.SetToolTip(this.lbl_Status, resources.GetString("lbl_Status.ToolTip"));
            this.lbl_Status.TextChanged += new System.EventHandler(this.lbl_Status_TextChanged);
            // 
            // pic_BarFront
            // 
            resources.ApplyResources(this.pic_BarFront, "pic_BarFront");
            this.pic_BarFront.Name = "pic_BarFront";
            this.pic_BarFront.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_BarFront, resources.GetString("pic_BarFront.ToolTip"));
            this.pic_BarFront.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Bar_MouseDown);
            this.pic_BarFront.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_Bar_MouseMove);
            this.pic_BarFront.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Bar_MouseUp);
            // 
            // pic_BarBack
            // 
            resources.ApplyResources(this.pic_BarBack, "pic_BarBack");
            this.pic_BarBack.BackColor = System.Drawing.SystemColors.Control;
            this.pic_BarBack.Name = "pic_BarBack";
            this.pic_BarBack.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_BarBack, resources.GetString("pic_BarBack.ToolTip"));
            this.pic_BarBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Bar_MouseDown);
            this.pic_BarBack.MouseLeave += new System.EventHandler(this.pic_Bar_MouseLeave);
            this.pic_BarBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_Bar_MouseMove);
            this.pic_BarBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Bar_MouseUp);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panel_Image);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip_PlayCtrlBar);
            this.DoubleBuffered = true;
            this.Name = "Form1";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Main)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Sub)).EndInit();
            this.toolStrip_PlayCtrlBar.ResumeLayout(false);
            this.toolStrip_PlayCtrlBar.PerformLayout();
            this.panel_Image.ResumeLayout(false);
            this.panel_Image.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_BarFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_BarBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_Main;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem registryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unregistryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem originalSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitHeightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectFileToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_Open;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_FitWidth;
        private System.Windows.Forms.ToolStripButton btn_FitHeight;
        private System.Windows.Forms.ToolStripButton btn_Original;
        private System.Windows.Forms.ToolStripButton btn_Info;
        private System.Windows.Forms.ToolStripButton btn_Property;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_FullScreen;
        private System.Windows.Forms.ToolStripMenuItem fullScreenWindowModeToolStripMenuItem;
        private System.Windows.Forms.Timer timer_Cache;
        private System.Windows.Forms.ToolStripMenuItem viewDoublePageToolStripMenuItem;
        private System.Windows.Forms.PictureBox pic_Sub;
        private System.Windows.Forms.ToolStripButton btn_DoublePage;
        private System.Windows.Forms.ToolStripMenuItem viewDoublePageLeftFlipToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip_PlayCtrlBar;
        private System.Windows.Forms.ToolStripButton btn_Play;
        private System.Windows.Forms.ToolStripButton btn_Pause;
        private System.Windows.Forms.ToolStripButton btn_Reverse;
        private System.Windows.Forms.ToolStripButton btn_Rewind;
        private System.Windows.Forms.ToolStripButton btn_PreFrame;
        private System.Windows.Forms.ToolStripButton btn_NextFrame;
        private System.Windows.Forms.ToolStripButton btn_Stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem videoControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousFrameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reverseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rewindToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextFrameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.Panel panel_Image;
        private UISetting uiSetting;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pic_BarFront;
        private System.Windows.Forms.PictureBox pic_BarBack;
        private System.Windows.Forms.ToolStripMenuItem nextFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showSiblingFoldersToolStripMenuItem;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.ToolStripMenuItem jumpToParentFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jumpToChildFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showFileListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setAnywhereDoorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jumpToAnywhereDoorToolStripMenuItem;
    }
}
