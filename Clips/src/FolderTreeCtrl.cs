/*
 * Wraps an ActiveX folder tree in a framed panel so the user can pick a folder, and keeps the tree
 * and the shared current-folder path on ClipMaster.GlobalValues in step. FormLoad copies the
 * stored path into the tree. A click in the tree reads the selected folder's full path, adds a
 * trailing backslash, passes it to GlobalValues.NewFolderPath, raises NewFolderSelected and
 * records the resulting path. setNewFolderAsActive does the same from code, while
 * ShowFolderAsActive only moves the highlight. ClipMaster must be set before any of these run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Clip
{
    /// <summary>
    /// Folder Tree
    /// </summary>
    public class FolderTreeCtrl : CustomControls.BaseCtrl
    {
        #region Declarations

        /// <summary>
        /// The accessors are synchronized, so adding and removing handlers lock on this control
        /// instance.
        /// </summary>
        public event OnGetImageEventHandeler NewFolderSelected
        {
            // Combining delegates builds a new delegate from the old one, so the lock keeps two
            // concurrent subscriptions from both reading the same old value, where one would
            // overwrite the other's handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { newFolderSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { newFolderSelectedHandler -= value; }
        }
        /// <summary>
        /// Both selection paths invoke this delegate without a null check, so a handler must be
        /// attached before the user or code selects a folder.
        /// </summary>
        private OnGetImageEventHandeler newFolderSelectedHandler;
        /// <summary>
        /// Backing field for the ClipMaster property. FormLoad, setNewFolderAsActive and the click
        /// handler all reach GlobalValues through this field.
        /// </summary>
        private ClipMaster clipMaster;
        private System.Windows.Forms.PictureBox pbTab;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Public, so owning forms can reach the ActiveX tree directly. InitializeComponent wires
        /// its ClickEvent to ctrlFolderView_ClickEvent.
        /// </summary>
        public AxFenviRex.AxFolderView ctrlFolderView;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Clip.Components.FileInfo fileInfo = new Clip.Components.FileInfo();
        private Clip.Components.FolderInfo folderInfo = new Clip.Components.FolderInfo();
        public string videoFiles = "";

        /// <summary>
        /// Read back from GlobalValues after the event handlers have run, so it holds whatever path
        /// they left in place.
        /// </summary>
        public string lastClickEventFolderPath = String.Empty;

        #endregion

        #region Constructor, Dispose, and Properties
        /// <summary>
        /// The debugger steps over the constructor instead of into it, the same as for Dispose and
        /// InitializeComponent.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public FolderTreeCtrl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent, so the tab style chosen here is the last one set
            // during construction.
            intializeCustomControls();
        }

        public ClipMaster ClipMaster
        {
            get { return clipMaster; }
            set { clipMaster = value; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>        
        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; when disposing is
            // false, the call goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Form Intialization and Loading
        private void intializeCustomControls()
        {
            SelectTabType = TabType.BasicEdge;
        }

        /// <summary>
        /// Any exception, such as ClipMaster still being null, is swallowed, which leaves the tree
        /// on its own selection and skips the edge setup.
        /// </summary>
        public void FormLoad()
        {
            try
            {
                // Boxed into an object because let_SelectedFolder takes its argument by ref.
                object folder = this.ClipMaster.GlobalValues.FolderCurrentPath;
                // Only the tree's selection changes here. FormLoad itself raises no
                // NewFolderSelected and leaves lastClickEventFolderPath as it is.
                ctrlFolderView.let_SelectedFolder(ref folder);
                axSetUpEdges();
            }
            catch { }
        }
        #endregion

        #region generated stuff for intityalization, events connections, etc

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FolderTreeCtrl));
            this.pbTab = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlFolderView = new AxFenviRex.AxFolderView();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlFolderView)).BeginInit();
            this.SuspendLayout();
            // 
            // tabButtonLeft
            // 
            this.tabButtonLeft.Name = "tabButtonLeft";
            this.tabButtonLeft.Text = " ";
            // 
            // tabButtonRight
            // 
            this.tabButtonRight.Name = "tabButtonRight";
            this.tabButtonRight.Text = " ";
            // 
            // pbTabButtonLeft_1
            // 
            this.pbTabButtonLeft_1.Location = new System.Drawing.Point(28, 120);
            this.pbTabButtonLeft_1.Name = "pbTabButtonLeft_1";
            // 
            // pbTabButtonLeft_0
            // 
            this.pbTabButtonLeft_0.Location = new System.Drawing.Point(20, 112);
            this.pbTabButtonLeft_0.Name = "pbTabButtonLeft_0";
            // 
            // pbTabButtonLeft_2
            // 
            this.pbTabButtonLeft_2.Location = new System.Drawing.Point(44, 128);
            this.pbTabButtonLeft_2.Name = "pbTabButtonLeft_2";
            // 
            // pbTabButtonLeft_3
            // 
            this.pbTabButtonLeft_3.Location = new System.Drawing.Point(52, 136);
            this.pbTabButtonLeft_3.Name = "pbTabButtonLeft_3";
            // 
            // pbTabButtonLeft_4
            // 
            this.pbTabButtonLeft_4.Location = new System.Drawing.Point(68, 144);
            this.pbTabButtonLeft_4.Name = "pbTabButtonLeft_4";
            // 
            // pbTabButtonRight_4
            // 
            this.pbTabButtonRight_4.Location = new System.Drawing.Point(196, 156);
            this.pbTabButtonRight_4.Name = "pbTabButtonRight_4";
            // 
            // pbTabButtonRight_3
            // 
            this.pbTabButtonRight_3.Location = new System.Drawing.Point(180, 148);
            this.pbTabButtonRight_3.Name = "pbTabButtonRight_3";
            // 
            // pbTabButtonRight_2
            // 
            this.pbTabButtonRight_2.Location = new System.Drawing.Point(172, 140);
            this.pbTabButtonRight_2.Name = "pbTabButtonRight_2";
            // 
            // pbTabButtonRight_1
            // 
            this.pbTabButtonRight_1.Location = new System.Drawing.Point(156, 132);
            this.pbTabButtonRight_1.Name = "pbTabButtonRight_1";
            // 
            // pbTabButtonRight_0
            // 
            this.pbTabButtonRight_0.Location = new System.Drawing.Point(148, 124);
            this.pbTabButtonRight_0.Name = "pbTabButtonRight_0";
            // 
            // pbTabButtonLeft_4Alt
            // 
            this.pbTabButtonLeft_4Alt.Location = new System.Drawing.Point(124, 220);
            this.pbTabButtonLeft_4Alt.Name = "pbTabButtonLeft_4Alt";
            // 
            // pbTabButtonLeft_2Alt
            // 
            this.pbTabButtonLeft_2Alt.Location = new System.Drawing.Point(100, 204);
            this.pbTabButtonLeft_2Alt.Name = "pbTabButtonLeft_2Alt";
            // 
            // pbTabButtonLeft_1Alt
            // 
            this.pbTabButtonLeft_1Alt.Location = new System.Drawing.Point(84, 196);
            this.pbTabButtonLeft_1Alt.Name = "pbTabButtonLeft_1Alt";
            // 
            // pbTabButtonLeft_0Alt
            // 
            this.pbTabButtonLeft_0Alt.Location = new System.Drawing.Point(76, 188);
            this.pbTabButtonLeft_0Alt.Name = "pbTabButtonLeft_0Alt";
            // 
            // pbTabButtonRight_3Alt
            // 
            this.pbTabButtonRight_3Alt.Location = new System.Drawing.Point(260, 212);
            this.pbTabButtonRight_3Alt.Name = "pbTabButtonRight_3Alt";
            // 
            // pbTabButtonRight_2Alt
            // 
            this.pbTabButtonRight_2Alt.Location = new System.Drawing.Point(252, 204);
            this.pbTabButtonRight_2Alt.Name = "pbTabButtonRight_2Alt";
            // 
            // pbTabButtonRight_0Alt
            // 
            this.pbTabButtonRight_0Alt.Location = new System.Drawing.Point(228, 188);
            this.pbTabButtonRight_0Alt.Name = "pbTabButtonRight_0Alt";
            // 
            // pbTabButtonLeft_3Alt
            // 
            this.pbTabButtonLeft_3Alt.Location = new System.Drawing.Point(108, 212);
            this.pbTabButtonLeft_3Alt.Name = "pbTabButtonLeft_3Alt";
            // 
            // pbTabButtonRight_4Alt
            // 
            this.pbTabButtonRight_4Alt.Location = new System.Drawing.Point(276, 220);
            this.pbTabButtonRight_4Alt.Name = "pbTabButtonRight_4Alt";
            // 
            // pbTabButtonRight_1Alt
            // 
            this.pbTabButtonRight_1Alt.Location = new System.Drawing.Point(236, 196);
            this.pbTabButtonRight_1Alt.Name = "pbTabButtonRight_1Alt";
            // 
            // pbEdgePicture7
            // 
            this.pbEdgePicture7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture7.BackgroundImage")));
            this.pbEdgePicture7.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture7.Image")));
            this.pbEdgePicture7.Location = new System.Drawing.Point(4, 44);
            this.pbEdgePicture7.Name = "pbEdgePicture7";
            // 
            // pbEdgePicture6
            // 
            this.pbEdgePicture6.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture6.Image")));
            this.pbEdgePicture6.Location = new System.Drawing.Point(4, 76);
            this.pbEdgePicture6.Name = "pbEdgePicture6";
            this.pbEdgePicture6.Size = new System.Drawing.Size(6, 6);
            // 
            // pbEdgePicture5
            // 
            this.pbEdgePicture5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture5.BackgroundImage")));
            this.pbEdgePicture5.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture5.Image")));
            this.pbEdgePicture5.Location = new System.Drawing.Point(32, 76);
            this.pbEdgePicture5.Name = "pbEdgePicture5";
            // 
            // pbEdgePicture4
            // 
            this.pbEdgePicture4.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture4.Image")));
            this.pbEdgePicture4.Location = new System.Drawing.Point(68, 80);
            this.pbEdgePicture4.Name = "pbEdgePicture4";
            this.pbEdgePicture4.Size = new System.Drawing.Size(6, 6);
            // 
            // pbEdgePicture3
            // 
            this.pbEdgePicture3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture3.BackgroundImage")));
            this.pbEdgePicture3.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture3.Image")));
            this.pbEdgePicture3.Location = new System.Drawing.Point(60, 40);
            this.pbEdgePicture3.Name = "pbEdgePicture3";
            this.pbEdgePicture3.Size = new System.Drawing.Size(12, 16);
            // 
            // pbEdgePicture2
            // 
            this.pbEdgePicture2.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture2.Image")));
            this.pbEdgePicture2.Location = new System.Drawing.Point(56, 4);
            this.pbEdgePicture2.Name = "pbEdgePicture2";
            this.pbEdgePicture2.Size = new System.Drawing.Size(6, 6);
            // 
            // pbEdgePicture1
            // 
            this.pbEdgePicture1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture1.BackgroundImage")));
            this.pbEdgePicture1.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture1.Image")));
            this.pbEdgePicture1.Location = new System.Drawing.Point(36, 4);
            this.pbEdgePicture1.Name = "pbEdgePicture1";
            this.pbEdgePicture1.Size = new System.Drawing.Size(12, 24);
            // 
            // pbEdgePicture0
            // 
            this.pbEdgePicture0.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture0.Image")));
            this.pbEdgePicture0.Name = "pbEdgePicture0";
            this.pbEdgePicture0.Size = new System.Drawing.Size(6, 6);
            // 
            // pbRighEndTab_2A
            // 
            this.pbRighEndTab_2A.Location = new System.Drawing.Point(172, 8);
            this.pbRighEndTab_2A.Name = "pbRighEndTab_2A";
            // 
            // pbRighEndTab_2B
            // 
            this.pbRighEndTab_2B.Location = new System.Drawing.Point(192, 8);
            this.pbRighEndTab_2B.Name = "pbRighEndTab_2B";
            // 
            // pbRighEndTab_2C
            // 
            this.pbRighEndTab_2C.Location = new System.Drawing.Point(216, 8);
            this.pbRighEndTab_2C.Name = "pbRighEndTab_2C";
            // 
            // pbDT_LeftStrechter
            // 
            this.pbDT_LeftStrechter.Location = new System.Drawing.Point(128, 56);
            this.pbDT_LeftStrechter.Name = "pbDT_LeftStrechter";
            this.pbDT_LeftStrechter.Size = new System.Drawing.Size(8, 28);
            // 
            // pbDT_LeftCorner
            // 
            this.pbDT_LeftCorner.Name = "pbDT_LeftCorner";
            // 
            // pbDT_RightStrechter
            // 
            this.pbDT_RightStrechter.Location = new System.Drawing.Point(344, 56);
            this.pbDT_RightStrechter.Name = "pbDT_RightStrechter";
            this.pbDT_RightStrechter.Size = new System.Drawing.Size(8, 36);
            // 
            // pbDT_RightCorner
            // 
            this.pbDT_RightCorner.Location = new System.Drawing.Point(368, 56);
            this.pbDT_RightCorner.Name = "pbDT_RightCorner";
            // 
            // pbDT_LTab_LeftCorner_On
            // 
            this.pbDT_LTab_LeftCorner_On.Location = new System.Drawing.Point(152, 56);
            this.pbDT_LTab_LeftCorner_On.Name = "pbDT_LTab_LeftCorner_On";
            // 
            // pbDT_LTab_Center_On
            // 
            this.pbDT_LTab_Center_On.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDT_LTab_Center_On.BackgroundImage")));
            this.pbDT_LTab_Center_On.Location = new System.Drawing.Point(188, 56);
            this.pbDT_LTab_Center_On.Name = "pbDT_LTab_Center_On";
            // 
            // pbDT_LTab_RightCorner_On
            // 
            this.pbDT_LTab_RightCorner_On.Location = new System.Drawing.Point(212, 56);
            this.pbDT_LTab_RightCorner_On.Name = "pbDT_LTab_RightCorner_On";
            // 
            // pbDT_RTab_RightCorner_On
            // 
            this.pbDT_RTab_RightCorner_On.Name = "pbDT_RTab_RightCorner_On";
            // 
            // pbDT_RTab_Center_On
            // 
            this.pbDT_RTab_Center_On.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDT_RTab_Center_On.BackgroundImage")));
            this.pbDT_RTab_Center_On.Name = "pbDT_RTab_Center_On";
            // 
            // pbDT_RTab_LeftCorner_On
            // 
            this.pbDT_RTab_LeftCorner_On.Name = "pbDT_RTab_LeftCorner_On";
            // 
            // pbDT_LTab_BetweenTabs
            // 
            this.pbDT_LTab_BetweenTabs.Location = new System.Drawing.Point(236, 52);
            this.pbDT_LTab_BetweenTabs.Name = "pbDT_LTab_BetweenTabs";
            this.pbDT_LTab_BetweenTabs.Size = new System.Drawing.Size(12, 36);
            // 
            // pbDT_RTab_RightCorner_Off
            // 
            this.pbDT_RTab_RightCorner_Off.Name = "pbDT_RTab_RightCorner_Off";
            // 
            // pbDT_RTab_Center_Off
            // 
            this.pbDT_RTab_Center_Off.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDT_RTab_Center_Off.BackgroundImage")));
            this.pbDT_RTab_Center_Off.Name = "pbDT_RTab_Center_Off";
            // 
            // pbDT_RTab_LeftCorner_Off
            // 
            this.pbDT_RTab_LeftCorner_Off.Name = "pbDT_RTab_LeftCorner_Off";
            // 
            // pbDT_LTab_RightCorner_Off
            // 
            this.pbDT_LTab_RightCorner_Off.Location = new System.Drawing.Point(212, 80);
            this.pbDT_LTab_RightCorner_Off.Name = "pbDT_LTab_RightCorner_Off";
            // 
            // pbDT_LTab_Center_Off
            // 
            this.pbDT_LTab_Center_Off.Location = new System.Drawing.Point(188, 80);
            this.pbDT_LTab_Center_Off.Name = "pbDT_LTab_Center_Off";
            // 
            // pbDT_LTab_LeftCorner_Off
            // 
            this.pbDT_LTab_LeftCorner_Off.Location = new System.Drawing.Point(156, 92);
            this.pbDT_LTab_LeftCorner_Off.Name = "pbDT_LTab_LeftCorner_Off";
            // 
            // pbLeftEndTab_0C
            // 
            this.pbLeftEndTab_0C.Location = new System.Drawing.Point(136, 8);
            this.pbLeftEndTab_0C.Name = "pbLeftEndTab_0C";
            // 
            // pbLeftEndTab_0B
            // 
            this.pbLeftEndTab_0B.Location = new System.Drawing.Point(112, 8);
            this.pbLeftEndTab_0B.Name = "pbLeftEndTab_0B";
            // 
            // pbLeftEndTab_0A
            // 
            this.pbLeftEndTab_0A.Location = new System.Drawing.Point(88, 8);
            this.pbLeftEndTab_0A.Name = "pbLeftEndTab_0A";
            // 
            // pbTab
            // 
            this.pbTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pbTab.Image = ((System.Drawing.Image)(resources.GetObject("pbTab.Image")));
            this.pbTab.Location = new System.Drawing.Point(272, 8);
            this.pbTab.Name = "pbTab";
            this.pbTab.Size = new System.Drawing.Size(60, 16);
            this.pbTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbTab.TabIndex = 119;
            this.pbTab.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(72, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 12);
            this.label1.TabIndex = 120;
            this.label1.Text = "Navigate to your video files:";
            // 
            // ctrlFolderView
            // 
            this.ctrlFolderView.Enabled = true;
            this.ctrlFolderView.Location = new System.Drawing.Point(128, 248);
            this.ctrlFolderView.Name = "ctrlFolderView";
            this.ctrlFolderView.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ctrlFolderView.OcxState")));
            this.ctrlFolderView.Size = new System.Drawing.Size(166, 100);
            this.ctrlFolderView.TabIndex = 121;
            this.ctrlFolderView.ClickEvent += new System.EventHandler(this.ctrlFolderView_ClickEvent);
            // 
            // FolderTreeCtrl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.ctrlFolderView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbTab);
            this.Name = "FolderTreeCtrl";
            this.Size = new System.Drawing.Size(352, 356);
            this.Resize += new System.EventHandler(this.FolderTreeCtrl_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FolderTreeCtrl_Paint);
            this.Controls.SetChildIndex(this.pbLeftEndTab_0A, 0);
            this.Controls.SetChildIndex(this.pbLeftEndTab_0B, 0);
            this.Controls.SetChildIndex(this.pbLeftEndTab_0C, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_0, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_1, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_2, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_3, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_4, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_0, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_1, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_2, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_3, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_4, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_0Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_1Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_2Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_3Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonLeft_4Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_0Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_1Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_2Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_3Alt, 0);
            this.Controls.SetChildIndex(this.pbTabButtonRight_4Alt, 0);
            this.Controls.SetChildIndex(this.pbDT_LeftCorner, 0);
            this.Controls.SetChildIndex(this.pbDT_LeftStrechter, 0);
            this.Controls.SetChildIndex(this.pbDT_LTab_LeftCorner_On, 0);
            this.Controls.SetChildIndex(this.pbDT_LTab_Center_On, 0);
            this.Controls.SetChildIndex(this.pbDT_LTab_RightCorner_On, 0);
            this.Controls.SetChildIndex(this.pbDT_LTab_BetweenTabs, 0);
            this.Controls.SetChildIndex(this.pbDT_RTab_LeftCorner_On, 0);
            this.Controls.SetChildIndex(this.pbDT_RTab_Center_On, 0);
            this.Controls.SetChildIndex(this.pbDT_RTab_RightCorner_On, 0);
            this.Controls.SetChildIndex(this.pbDT_RightStrechter, 0);
            this.Controls.SetChildIndex(this.pbDT_RightCorner, 0);
            this.Controls.SetChildIndex(this.pbDT_LTab_LeftCorner_Off, 0);
            this.Controls.SetChildIndex(this.pbDT_LTab_Center_Off, 0);
            this.Controls.SetChildIndex(this.pbDT_LTab_RightCorner_Off, 0);
            this.Controls.SetChildIndex(this.pbDT_RTab_LeftCorner_Off, 0);
            this.Controls.SetChildIndex(this.pbDT_RTab_Center_Off, 0);
            this.Controls.SetChildIndex(this.pbDT_RTab_RightCorner_Off, 0);
            this.Controls.SetChildIndex(this.pbRighEndTab_2A, 0);
            this.Controls.SetChildIndex(this.pbRighEndTab_2B, 0);
            this.Controls.SetChildIndex(this.pbRighEndTab_2C, 0);
            this.Controls.SetChildIndex(this.pbEdgePicture0, 0);
            this.Controls.SetChildIndex(this.pbEdgePicture1, 0);
            this.Controls.SetChildIndex(this.pbEdgePicture2, 0);
            this.Controls.SetChildIndex(this.pbEdgePicture3, 0);
            this.Controls.SetChildIndex(this.pbEdgePicture4, 0);
            this.Controls.SetChildIndex(this.pbEdgePicture5, 0);
            this.Controls.SetChildIndex(this.pbEdgePicture6, 0);
            this.Controls.SetChildIndex(this.pbEdgePicture7, 0);
            this.Controls.SetChildIndex(this.pbTab, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.ctrlFolderView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlFolderView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Functional code

        private void positionToolBar()
        {
        }

        /// <summary>
        /// Order matters: the shared path is stored before the event fires, so handlers already see
        /// the new folder. Unlike a click, the path is stored as given, with no trailing backslash
        /// added.
        /// </summary>
        public void setNewFolderAsActive(string newFolderPath)
        {
            this.ClipMaster.GlobalValues.FolderCurrentPath = newFolderPath;
            // Boxed for the same by-ref reason as in FormLoad, so the tree highlights the folder
            // that was just stored.
            object folder = newFolderPath;
            ctrlFolderView.let_SelectedFolder(ref folder);
            newFolderSelectedHandler(this, new EventArgs());
            lastClickEventFolderPath = this.ClipMaster.GlobalValues.FolderCurrentPath;


        }


        /// <summary>
        /// Moves only the tree's highlight; the shared path, the event and lastClickEventFolderPath
        /// are left untouched.
        /// </summary>
        public void ShowFolderAsActive(string newFolderPath)
        {
            // The path is boxed because let_SelectedFolder takes its argument by ref.
            object folder = newFolderPath;
            ctrlFolderView.let_SelectedFolder(ref folder);
        }

        /// <summary>
        /// Handles the tree's ClickEvent and ignores the event arguments. The path comes from the
        /// tree's current SelectedFolder.
        /// </summary>
        private void ctrlFolderView_ClickEvent(object sender, EventArgs e)
        {
            string newPath;

            // Growing and then shrinking by one pixel leaves the size unchanged but makes the tree
            // go through its resize handling twice.
            ctrlFolderView.Height += 1;

            ctrlFolderView.Height -= 1;

            // SelectedFolder is cast to the tree's folder type and its FullPath is turned into a
            // string. If the string is empty, the start index passed to IndexOf on the next check
            // is -1, and IndexOf throws.
            newPath = ((FenviRex._cFolder)ctrlFolderView.SelectedFolder).FullPath.ToString();
            // Looks only at the last character; for example "C:\Videos" becomes "C:\Videos\",
            // while "C:\" is kept as it is.
            if (newPath.IndexOf(@"\", newPath.Length - 1, 1) == -1)
            {
                newPath = newPath + @"\";
            }

            // The normalised path goes through GlobalValues.NewFolderPath rather than being
            // written to FolderCurrentPath directly. The value read back afterwards is whatever
            // that call and the handlers leave in place.
            this.ClipMaster.GlobalValues.NewFolderPath(newPath);
            // Fires after GlobalValues has been updated, so handlers see the new folder. If no
            // handler is attached, Invoke throws and the next line never runs.
            newFolderSelectedHandler.Invoke(this, new EventArgs());
            lastClickEventFolderPath = this.ClipMaster.GlobalValues.FolderCurrentPath;

        }

        #endregion

        /// <summary>
        /// Redoes the whole layout on every resize: the edges first, then the tab picture, the tree
        /// under the tab, and the label above the tree.
        /// </summary>
        private void FolderTreeCtrl_Resize(object sender, System.EventArgs e)
        {
            // Runs first so the base control's edge pictures fit the new size before the tree is
            // placed.
            axSetUpEdges();


            // For a tree top of 17 (tab at y 1, 16 px tall), a Height of 356 and an edgeHeight of
            // 10, the tree comes out 329 px tall.
            int edgeHeight;
            // Half of the width not used by the content area; for example, a Width of 352 and a
            // ContentArea_Width of 332 give 10.
            edgeHeight = Convert.ToInt32((Width - ContentArea_Width) / 2f);


            // Pins the tab picture 6 px from the right edge and 1 px from the top; with Width 352
            // and a 60 px tab this puts it at x 286.
            pbTab.Location = new Point(Width - pbTab.Width - 6, 1);
            // Puts the tab picture at the top of the z-order so that sibling pictures owned by the
            // base control cannot cover it.
            pbTab.BringToFront();
            //Position ContentArea under TabPicture 
            ctrlFolderView.Location = new Point(ContentArea_Left, pbTab.Bottom);

            // The tree fills the space from under the tab down to edgeHeight above the bottom.
            ctrlFolderView.Size = new System.Drawing.Size(ContentArea_Width, Height - pbTab.Bottom - edgeHeight);
            
            // Puts the label directly above the tree at the same left edge. With the tree top at
            // 17 and a 12 px label, the label sits at y 5.
            label1.Location = new Point(ctrlFolderView.Left, (ctrlFolderView.Top - label1.Height));

            positionToolBar();
        }




        /// <summary>
        /// Draws into the base control's off-screen buffer: first a background fill, then the edge,
        /// then a single copy to the screen.
        /// </summary>
        private void FolderTreeCtrl_Paint(object sender, PaintEventArgs e)
        {

            // When double buffering is unavailable, this handler draws nothing.
            if (memGraphics.CanDoubleBuffer())
            {
                using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(232, 233, 235)))
                {
                    // Only the clip rectangle being repainted is refilled, not the whole control
                    // surface.
                    memGraphics.g.FillRectangle(backBrush, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
                }
                // The edge is drawn after the fill, so the background does not paint over it.
                paintBasicEdge(memGraphics.g);
                // The buffer is copied to the screen in a single step, so the separate drawing
                // steps above never appear on screen one at a time.
                memGraphics.Render(e.Graphics);
            }

        }


        private void ctrlFolderView_FolderClick(object sender, AxFenviRex.__FolderView_FolderClickEvent e)
        {

        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // Changing the width by one pixel and back fires Resize twice, which reruns the
            // layout.
            Width += 1;
            Width -= 1;
        }


       


    }
}
