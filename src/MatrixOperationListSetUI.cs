/*
 * Hosts a banner button, a group combo box and a MatrixOperationListUI in one panel, and turns
 * clicks on a context menu into nine requests that it raises as events without acting on them
 * itself. The banner click and a right-click on the control both open the same menu. The menu's
 * Popup handler recomputes which items are enabled from the list's total and selected counts and
 * from the number of groups in the combo box. Each handler field starts out holding a no-op
 * Fallback, so raising needs no null check. Callers reach the list and the group combo through the
 * IMatrixOperationListSetUI members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class MatrixOperationListSetUI : UserControl, IMatrixOperationListSetUI
	{
		#region event handlers
		/// <summary>
		/// Backing delegates for the public events below; the add and remove accessors combine into
		/// these fields, and the menu click handlers invoke them directly.
		/// </summary>
		protected EventHandler onOrganize;
		protected EventHandler onRename;
		protected EventHandler onDuplicate;
		protected EventHandler onDelete;
		protected EventHandler onDeleteAll;
		protected EventHandler onAddGroup;
		protected EventHandler onRenameGroup;
		protected EventHandler onDeleteGroup;
		protected EventHandler onDuplicateGroup;
		#endregion

		private System.ComponentModel.Container components = null;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField groupComboBox;
		private System.Windows.Forms.ContextMenu matrixOperationMenu;
		private System.Windows.Forms.Panel basePanel;
		private System.Windows.Forms.Button matrixOperationAreaBanner;
		private System.Windows.Forms.MenuItem menuCancel;
		private System.Windows.Forms.MenuItem menuPreset;
		private System.Windows.Forms.MenuItem menuDelete;
		private System.Windows.Forms.MenuItem menuDeleteAll;
		private System.Windows.Forms.MenuItem menuAddGroup;
		private System.Windows.Forms.MenuItem menuRenameGroup;
		private System.Windows.Forms.MenuItem menuDeleteGroup;
		private System.Windows.Forms.MenuItem menuCancelSplit;
		private System.Windows.Forms.MenuItem menuPresetMoveSplit;
		private MatrixOperationListUI matrixOperationListUI;
		private System.Windows.Forms.MenuItem menuDuplicateGroup;
		private System.Windows.Forms.MenuItem menuSeparateGroup;
		private System.Windows.Forms.MenuItem menuOrganizeGroup;
		private System.Windows.Forms.MenuItem menuRename;
		private System.Windows.Forms.MenuItem menuDuplicate;


		public MatrixOperationListSetUI()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// Seeding each delegate with the static no-op Fallback keeps it non-null even after
			// every outside subscriber has been removed, so handlers such as menuRename_Click call
			// it without a null check.
			onOrganize = new EventHandler(Fallback);
			onRename = new EventHandler(Fallback);
			onDuplicate = new EventHandler(Fallback);
			onDelete = new EventHandler(Fallback);
			onDeleteAll = new EventHandler(Fallback);
			onAddGroup = new EventHandler(Fallback);
			onRenameGroup = new EventHandler(Fallback);
			onDeleteGroup = new EventHandler(Fallback);
			onDuplicateGroup = new EventHandler(Fallback);
		}

		/// <summary>
		/// Organizationが要求された時通知されるイベント
		/// </summary>
		public event EventHandler OrganizationRequested
		{
			add { onOrganize += value; }
			remove { onOrganize -= value; }
		}

		/// <summary>
		/// Renameが要求された時の発生するイベント
		/// </summary>
		public event EventHandler RenameRequested
		{
			add { onRename += value; }
			remove { onRename -= value; }
		}

		/// <summary>
		/// Duplicateが要求された時の発生するイベント
		/// </summary>
		public event EventHandler DuplicateRequested
		{
			add { onDuplicate += value; }
			remove { onDuplicate -= value; }
		}

		public event EventHandler DeleteRequested
		{
			add { onDelete += value; }
			remove { onDelete -= value; }
		}

		public event EventHandler DeleteAllRequested
		{
			add { onDeleteAll += value; }
			remove { onDeleteAll -= value; }
		}

		public event EventHandler AddGroupRequested
		{
			add { onAddGroup += value; }
			remove { onAddGroup -= value; }
		}

		public event EventHandler RenameGroupRequested
		{
			add { onRenameGroup += value; }
			remove { onRenameGroup -= value; }
		}

		public event EventHandler DeleteGroupRequested
		{
			add { onDeleteGroup += value; }
			remove { onDeleteGroup -= value; }
		}

		public event EventHandler DuplicateGroupRequested
		{
			add { onDuplicateGroup += value; }
			remove { onDuplicateGroup -= value; }
		}

		/// <summary>
		/// 現在選択されているグループ名を返す
		/// </summary>
		public string GroupName
		{
			get { return groupComboBox.Text; }
		}

		#region IMatrixOperationListSetUI メンバ
		public GuiModels.IDescriptorFieldCoordinator GroupCoordinator
		{
			get { return groupComboBox.Coordinator; }
		}

		/// <summary>
		/// IMatrixOperationListUIを返す
		/// </summary>
		public IMatrixOperationListUI SetupListUI
		{
			get { return matrixOperationListUI; }
		}
		#endregion

		/// <summary>
		/// Runs each time the menu pops up, so the Enabled flags always reflect the current list.
		/// Group commands other than Delete stay enabled; group Delete needs more than one group,
		/// Rename needs exactly one selected preset, Duplicate and Delete need at least one, and
		/// Delete All needs a non-empty list. For example, with 3 items, none selected and 1 group,
		/// only Cancel, the New, Rename, Duplicate and Organize group items and Delete All are
		/// enabled.
		/// </summary>
		private void SetMatrixOperationMenuEnabled()
		{
			//全件数
			int intCount = matrixOperationListUI.GetItems().Count;
			//選択所件数
			int intSelectCount = matrixOperationListUI.GetSelectedItems().Count;

			menuCancel.Enabled = true;
			menuAddGroup.Enabled = true;
			menuRenameGroup.Enabled = true;
			menuDuplicateGroup.Enabled = true;
			menuOrganizeGroup.Enabled = true;

			menuDeleteGroup.Enabled = (groupComboBox.Items.Length > 1);
			menuRename.Enabled = (intSelectCount == 1);
			menuDuplicate.Enabled = (intSelectCount >= 1);
			menuDelete.Enabled = (intSelectCount >= 1);
			menuDeleteAll.Enabled = (intCount >= 1);

		}
	
		/// <summary>
		/// The font is assigned after BannerTraits.ApplyTo, so this bold font is the one the banner
		/// keeps even if ApplyTo changes the font.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			Agilent.B1500.GuiModels.BannerTraits banner = new Agilent.B1500.GuiModels.BannerTraits();
			banner.ApplyTo(matrixOperationAreaBanner);
			matrixOperationAreaBanner.Font = new Font("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(128)));
		}

		private void matrixOperationAreaBanner_Click(object sender, EventArgs e)
		{
			// Opens the shared context menu anchored to the banner at an offset of (-105, 0) in
			// banner coordinates, which places it left of the banner's left edge.
			matrixOperationMenu.Show(matrixOperationAreaBanner, new Point(-105, 0));
		}

		private void menuRename_Click(object sender, EventArgs e)
		{
			onRename(this, EventArgs.Empty);
		}

		/// <summary>
		/// Shows the wait cursor while subscribers run, and the finally block restores the previous
		/// cursor even if a handler throws. Delete, Delete All, Organize and Delete Group use the
		/// same pattern; Rename and the New, Rename and Duplicate group commands raise their events
		/// without it.
		/// </summary>
		private void menuDuplicate_Click(object sender, EventArgs e)
		{
			// マウスカーソルを砂時計にへんこう
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				onDuplicate(this, EventArgs.Empty);
			}
			finally
			{
				// マウスカーソルを元に戻す
				Cursor.Current = oldCursor;
			}
		}

		private void menuDelete_Click(object sender, EventArgs e)
		{
			// マウスカーソルを砂時計にへんこう
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				onDelete(this, EventArgs.Empty);
			}
			finally
			{
				// マウスカーソルを元に戻す
				Cursor.Current = oldCursor;
			}
		}

		private void menuDeleteAll_Click(object sender, EventArgs e)
		{
			// マウスカーソルを砂時計にへんこう
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				onDeleteAll(this, EventArgs.Empty);
			}
			finally
			{
				// マウスカーソルを元に戻す
				Cursor.Current = oldCursor;
			}
		}

		private void menuOrganizeGroup_Click(object sender, EventArgs e)
		{
			// マウスカーソルを砂時計にへんこう
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				onOrganize(this, EventArgs.Empty);
			}
			finally
			{
				// マウスカーソルを元に戻す
				Cursor.Current = oldCursor;
			}
		}

		private void menuDeleteGroup_Click(object sender, EventArgs e)
		{
			// マウスカーソルを砂時計にへんこう
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				onDeleteGroup(this, EventArgs.Empty);
			}
			finally
			{
				// マウスカーソルを元に戻す
				Cursor.Current = oldCursor;
			}
		}

		private void menuAddGroup_Click(object sender, EventArgs e)
		{
			onAddGroup(this, EventArgs.Empty);
		}

		private void menuRenameGroup_Click(object sender, EventArgs e)
		{
			onRenameGroup(this, EventArgs.Empty);
		}

		private void menuDuplicateGroup_Click(object sender, EventArgs e)
		{
			onDuplicateGroup(this, EventArgs.Empty);
		}

		/// <summary>
		/// Popup fires for both the banner click and a right-click on the control, because the same
		/// menu is also assigned as the control's ContextMenu.
		/// </summary>
		private void matrixOperationMenu_Popup(object sender, System.EventArgs e)
		{
			SetMatrixOperationMenuEnabled();
		}

		/// <summary>
		/// No-op target used to seed every event delegate.
		/// </summary>
		private static void Fallback(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナ生成のコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixOperationListSetUI));
			this.matrixOperationMenu = new System.Windows.Forms.ContextMenu();
			this.menuCancel = new System.Windows.Forms.MenuItem();
			this.menuCancelSplit = new System.Windows.Forms.MenuItem();
			this.menuPreset = new System.Windows.Forms.MenuItem();
			this.menuAddGroup = new System.Windows.Forms.MenuItem();
			this.menuRenameGroup = new System.Windows.Forms.MenuItem();
			this.menuDeleteGroup = new System.Windows.Forms.MenuItem();
			this.menuDuplicateGroup = new System.Windows.Forms.MenuItem();
			this.menuSeparateGroup = new System.Windows.Forms.MenuItem();
			this.menuOrganizeGroup = new System.Windows.Forms.MenuItem();
			this.menuPresetMoveSplit = new System.Windows.Forms.MenuItem();
			this.menuRename = new System.Windows.Forms.MenuItem();
			this.menuDuplicate = new System.Windows.Forms.MenuItem();
			this.menuDelete = new System.Windows.Forms.MenuItem();
			this.menuDeleteAll = new System.Windows.Forms.MenuItem();
			this.basePanel = new System.Windows.Forms.Panel();
			this.matrixOperationListUI = new Agilent.B1500.Test.Operation.PrimitiveTest.MatrixOperationListUI();
			this.groupComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.matrixOperationAreaBanner = new System.Windows.Forms.Button();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// matrixOperationMenu
			// 
			this.matrixOperationMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuCancel,
																								 this.menuCancelSplit,
																								 this.menuPreset,
																								 this.menuPresetMoveSplit,
																								 this.menuRename,
																								 this.menuDuplicate,
																								 this.menuDelete,
																								 this.menuDeleteAll});
			this.matrixOperationMenu.Popup += new System.EventHandler(this.matrixOperationMenu_Popup);
			// 
			// menuCancel
			// 
			this.menuCancel.Index = 0;
			this.menuCancel.Text = "Cancel";
			// 
			// menuCancelSplit
			// 
			this.menuCancelSplit.Index = 1;
			this.menuCancelSplit.Text = "-";
			// 
			// menuPreset
			// 
			this.menuPreset.Index = 2;
			this.menuPreset.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuAddGroup,
																					   this.menuRenameGroup,
																					   this.menuDeleteGroup,
																					   this.menuDuplicateGroup,
																					   this.menuSeparateGroup,
																					   this.menuOrganizeGroup});
			this.menuPreset.Text = "&Preset Group";
			// 
			// menuAddGroup
			// 
			this.menuAddGroup.Index = 0;
			this.menuAddGroup.Text = "&New...";
			this.menuAddGroup.Click += new System.EventHandler(this.menuAddGroup_Click);
			// 
			// menuRenameGroup
			// 
			this.menuRenameGroup.Index = 1;
			this.menuRenameGroup.Text = "&Rename...";
			this.menuRenameGroup.Click += new System.EventHandler(this.menuRenameGroup_Click);
			// 
			// menuDeleteGroup
			// 
			this.menuDeleteGroup.Index = 2;
			this.menuDeleteGroup.Text = "&Delete";
			this.menuDeleteGroup.Click += new System.EventHandler(this.menuDeleteGroup_Click);
			// 
			// menuDuplicateGroup
			// 
			this.menuDuplicateGroup.Index = 3;
			this.menuDuplicateGroup.Text = "D&uplicate...";
			this.menuDuplicateGroup.Click += new System.EventHandler(this.menuDuplicateGroup_Click);
			// 
			// menuSeparateGroup
			// 
			this.menuSeparateGroup.Index = 4;
			this.menuSeparateGroup.Text = "-";
			// 
			// menuOrganizeGroup
			// 
			this.menuOrganizeGroup.Index = 5;
			this.menuOrganizeGroup.Text = "&Organize...";
			this.menuOrganizeGroup.Click += new System.EventHandler(this.menuOrganizeGroup_Click);
			// 
			// menuPresetMoveSplit
			// 
			this.menuPresetMoveSplit.Index = 3;
			this.menuPresetMoveSplit.Text = "-";
			// 
			// menuRename
			// 
			this.menuRename.Index = 4;
			this.menuRename.Text = "&Rename";
			this.menuRename.Click += new System.EventHandler(this.menuRename_Click);
			// 
			// menuDuplicate
			// 
			this.menuDuplicate.Index = 5;
			this.menuDuplicate.Text = "D&uplicate";
			this.menuDuplicate.Click += new System.EventHandler(this.menuDuplicate_Click);
			// 
			// menuDelete
			// 
			this.menuDelete.Index = 6;
			this.menuDelete.Text = "&Delete";
			this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
			// 
			// menuDeleteAll
			// 
			this.menuDeleteAll.Enabled = false;
			this.menuDeleteAll.Index = 7;
			this.menuDeleteAll.Text = "Delete &All";
			this.menuDeleteAll.Click += new System.EventHandler(this.menuDeleteAll_Click);
			// 
			// basePanel
			// 
			this.basePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.basePanel.Controls.Add(this.matrixOperationListUI);
			this.basePanel.Controls.Add(this.groupComboBox);
			this.basePanel.Controls.Add(this.matrixOperationAreaBanner);
			this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Name = "basePanel";
			this.basePanel.Size = new System.Drawing.Size(188, 410);
			this.basePanel.TabIndex = 0;
			// 
			// matrixOperationListUI
			// 
			this.matrixOperationListUI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.matrixOperationListUI.AutoScroll = true;
			this.matrixOperationListUI.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.matrixOperationListUI.Location = new System.Drawing.Point(0, 48);
			this.matrixOperationListUI.Name = "matrixOperationListUI";
			this.matrixOperationListUI.Size = new System.Drawing.Size(184, 358);
			this.matrixOperationListUI.TabIndex = 3;
			// 
			// groupComboBox
			// 
			this.groupComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.groupComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupComboBox.Items = new object[0];
			this.groupComboBox.Location = new System.Drawing.Point(0, 24);
			this.groupComboBox.Name = "groupComboBox";
			this.groupComboBox.SelectedIndex = -1;
			this.groupComboBox.SelectionLength = 0;
			this.groupComboBox.SelectionOnly = false;
			this.groupComboBox.SelectionStart = 0;
			this.groupComboBox.Size = new System.Drawing.Size(184, 24);
			this.groupComboBox.TabIndex = 2;
			// 
			// matrixOperationAreaBanner
			// 
			this.matrixOperationAreaBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.matrixOperationAreaBanner.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.matrixOperationAreaBanner.Image = ((System.Drawing.Image)(resources.GetObject("matrixOperationAreaBanner.Image")));
			this.matrixOperationAreaBanner.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.matrixOperationAreaBanner.Location = new System.Drawing.Point(0, 0);
			this.matrixOperationAreaBanner.Name = "matrixOperationAreaBanner";
			this.matrixOperationAreaBanner.Size = new System.Drawing.Size(184, 24);
			this.matrixOperationAreaBanner.TabIndex = 1;
			this.matrixOperationAreaBanner.TabStop = false;
			this.matrixOperationAreaBanner.Text = "Preset List";
			this.matrixOperationAreaBanner.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.matrixOperationAreaBanner.Click += new System.EventHandler(this.matrixOperationAreaBanner_Click);
			// 
			// MatrixOperationListSetUI
			// 
			this.ContextMenu = this.matrixOperationMenu;
			this.Controls.Add(this.basePanel);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Name = "MatrixOperationListSetUI";
			this.Size = new System.Drawing.Size(188, 410);
			this.basePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region "プロパティ/メソッドのシグネチャの等価性"
		/// <summary>
		/// Inside an explicit interface implementation, this.Visible resolves to Control.Visible
		/// rather than to this member, so the getter and setter forward to the control without
		/// recursing. ParentForm and PointToScreen below forward the same way.
		/// </summary>
		bool Agilent.B1500.Test.Operation.PrimitiveTest.IMatrixOperationListSetUI.Visible
		{
			get
			{
				return this.Visible;
			}
			set
			{
				this.Visible = value;
			}
		}
		System.Windows.Forms.Form Agilent.B1500.Test.Operation.PrimitiveTest.IMatrixOperationListSetUI.ParentForm
		{
			get
			{
				return this.ParentForm;
			}
		}
		System.Drawing.Point Agilent.B1500.Test.Operation.PrimitiveTest.IMatrixOperationListSetUI.PointToScreen(System.Drawing.Point point)
		{
			return this.PointToScreen(point);
		}
		#endregion

	}
}
