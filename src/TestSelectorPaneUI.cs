/*
 * Shows the tests as a large-icon list. When an item is selected, a TestSelectForm pops up beside
 * it with that item's description. The popup's select button, or the edit menu's Select, raises
 * ItemClicked, and the owner then calls GetSelectedItem. Each list item's Tag holds its
 * TestSetupItem, which is how a selection maps back to the data. Selection changes also send
 * edit-menu state requests. While the list has focus, the pane follows the parent form's menu
 * start and location changes to hide or move the popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class TestSelectorPaneUI : UserControl, ITestSelectorPaneUI, IEditMenu
	{
		private System.ComponentModel.IContainer components;

		protected EventHandler onItemClicked;
	
		private Agilent.B1500.GuiModels.Applications.TestSelectForm selectForm;
		private System.Windows.Forms.ListView testListView;

		private System.Windows.Forms.ImageList testImageList;
		/// <summary>
		/// Source of the menu states sent through editMenuChangeRequest when the selection changes
		/// or the pane is left.
		/// </summary>
		private MenuStateList statelist = new MenuStateList();
		/// <summary>
		/// No default handler is attached, so this field can be null and every raise checks it
		/// first.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		#region Constructor
		public TestSelectorPaneUI()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			testListView.GotFocus += new System.EventHandler(testListView_GotFocus);
			testListView.LostFocus += new System.EventHandler(testListView_LostFocus);

			this.onItemClicked = new EventHandler(Fallback);

			// One popup is created here and reused: it is shown and hidden as the selection
			// changes, and disposed in Dispose.
			selectForm = new TestSelectForm();
			selectForm.SelectButton.Click += new EventHandler(selectForm_SelectClick);
		}
		#endregion //Constructor

		#region GuiEvent
		public event EventHandler ItemClicked
		{
			add
			{
				this.onItemClicked += value;
			}
			remove
			{
				this.onItemClicked -= value;
			}
		}
		#endregion //Gui Event
		
		#region IEditMenu
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest 
		{
			add
			{
				this.editMenuChangeRequest += value;
			}
			remove
			{
				this.editMenuChangeRequest -= value;
			}
		}
		#endregion //IEditMenu

		#region ITestSelectorPaneUI (Primary Function)
		public int Count
		{
			get
			{
				return this.testListView.Items.Count;
			}
		}

		bool ITestSelectorPaneUI.Enabled
		{
			get
			{
				return this.Enabled;
			}
			set
			{
				this.Enabled = value;
			}
		}
		
		bool ITestSelectorPaneUI.Visible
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
		
		/// <summary>
		/// Each icon is appended to the shared image list, and the index it returns is stored with
		/// the item. For example, with 3 images already present, the next item gets index 3.
		/// Repeated calls append more images and items rather than replacing them.
		/// </summary>
		public void AddRange(TestSetupItemCollection testList)
		{
			int imgIndex;
			ListViewItem[] testItems = new ListViewItem[testList.Count];
			
			for(int i = 0; i < testItems.Length; i++)
			{
				imgIndex = testImageList.Images.Add(testList[i].Icon, System.Drawing.Color.Empty);
				testItems[i] = new ListViewItem(testList[i].Name, imgIndex);
				testItems[i].Tag = testList[i];
			}
			
			this.testListView.LargeImageList = testImageList;		
			this.testListView.Items.AddRange(testItems);
		}
		
		/// <summary>
		/// Needs at least one selected item; with none, SelectedItems[0] throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public TestSetupItem GetSelectedItem()
		{
			return (TestSetupItem)testListView.SelectedItems[0].Tag;
		}
		#endregion //ITestSelectorPaneUI (Primary Function)
				
		#region Private Function
		/// <summary>
		/// Puts the popup's top-left at the item's right edge and top, clamped vertically to the
		/// list. With the list spanning 0–566: an item with top -10 gives Y 0; an item with top 550
		/// and height 60 (bottom 610) gives Y 566-60=506.
		/// </summary>
		private Point GetSelectFormLocation(Rectangle listRect, Rectangle itemRect)
		{
			Point selectFormPos = new Point(itemRect.Right, itemRect.Top);
			
			if (itemRect.Top < listRect.Top)
			{
				selectFormPos.Y = listRect.Top;
			}
			else if (itemRect.Bottom > listRect.Bottom)
			{
				selectFormPos.Y = listRect.Bottom - itemRect.Height;
			}		
			return selectFormPos;
		}
		#endregion //Private Function

		#region TestSelectForm Coordination
		private void selectForm_SelectClick(object sender, System.EventArgs e)
		{
			// The select button does nothing while nothing is selected.
			if (testListView.SelectedIndices.Count > 0)
			{
				onItemClicked(this, e);
			}	
		}
		#endregion //TestSelectForm Coordination

		#region ListView Event(Client)
		/// <summary>
		/// Also wired to ItemActivate, so activating an already selected item shows the popup
		/// again.
		/// </summary>
		private void testListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (testListView.SelectedIndices.Count > 0)
			{
				if(this.editMenuChangeRequest != null)
				{
					this.editMenuChangeRequest(statelist.MenuEditClassicTestSelectState, this);
				}
				ListViewItem selItem = testListView.Items[testListView.SelectedIndices[0]]; 
				Rectangle listRect = testListView.Bounds;
				Rectangle itemRect = testListView.SelectedItems[0].Bounds;

				// The popup is shown only when the item's rectangle intersects the list's Bounds.
				if (listRect.IntersectsWith(itemRect))
				{
					Point windowPos = GetSelectFormLocation(listRect, itemRect);
					// Form locations are in screen coordinates, so the point is converted from the
					// list's coordinates.
					Point newPos = testListView.PointToScreen(windowPos);
					
					selectForm.Location = newPos;
					TestSetupItem item = (TestSetupItem)selItem.Tag;
					selectForm.Description = item.Description;
					// Making the parent form the owner keeps the popup above it.
					selectForm.Owner = this.ParentForm;
					selectForm.Show();
					// Showing the popup can move focus to it, so focus is handed back to the list.
					testListView.Focus();
				}
			}
			else
			{
				// With no selection the popup is hidden and the edit menu returns to its initial
				// state.
				selectForm.Hide();
				if(this.editMenuChangeRequest != null)
				{
					this.editMenuChangeRequest(statelist.MenuEditInitState, this);	
				}
			}
		}

		private void testListView_Leave(object sender, System.EventArgs e)
		{
			selectForm.Hide();
		}
		#endregion //ListView Events(Client)

		#region ListView Event(Apprication)
		/// <summary>
		/// These subscriptions are added on each GotFocus and removed on LostFocus. The fresh
		/// delegates removed there compare equal to the added ones, having the same target and
		/// method, so -= detaches them.
		/// </summary>
		private void testListView_GotFocus(object sender, System.EventArgs e)
		{
			if (this.ParentForm != null)
			{
				this.ParentForm.MenuStart += new System.EventHandler(this.testListView_Leave);
				this.ParentForm.LocationChanged += new System.EventHandler(ParentForm_LocationChanged);	
			}
		}
		
		private void testListView_LostFocus(object sender, System.EventArgs e)
		{
			if (this.ParentForm != null)
			{
				this.ParentForm.MenuStart -= new System.EventHandler(this.testListView_Leave);
				this.ParentForm.LocationChanged -= new System.EventHandler(ParentForm_LocationChanged);
			}
		}
		
		/// <summary>
		/// With no selected item, the popup is placed at the list's top-right corner.
		/// </summary>
		private void ParentForm_LocationChanged(object sender, System.EventArgs e)
		{
			Rectangle ctnrect = testListView.Bounds;
			Point windowPos = new Point(ctnrect.Right, ctnrect.Top);
			Rectangle rectItem;
			
			if (this.testListView.SelectedItems.Count != 0)
			{
				rectItem = testListView.SelectedItems[0].Bounds;
				windowPos = GetSelectFormLocation(ctnrect, rectItem);
			}
			
			Point newPos = testListView.PointToScreen(windowPos);			
			selectForm.Location = newPos;		
		}

		/// <summary>
		/// Leaving the whole pane resets the edit menu, whatever the selection.
		/// </summary>
		private void TestSelectorPaneUI_Leave(object sender, System.EventArgs e)
		{
			if(this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(statelist.MenuEditInitState, this);	
			}
		}
		#endregion //ListView Event(Apprication)
		
		#region Fallback
		private static void Fallback(object sender, EventArgs args)
		{
		}
		#endregion
		
		#region IEditMenu
		void IEditMenu.Cut()
		{
		}
		void IEditMenu.Copy()
		{
		}
		void IEditMenu.Paste()
		{
		}
		public void Rename()
		{
		}
		public void Delete()
		{
		}
		public void DeleteAll()
		{
		}
		/// <summary>
		/// Behaves like the popup's select button, but also hides the popup.
		/// </summary>
		void IEditMenu.Select()
		{
			if (testListView.SelectedIndices.Count > 0)
			{
				EventArgs arg = new EventArgs();
				this.onItemClicked(this, arg);
				this.selectForm.Hide();
			}
		}
		void IEditMenu.SelectAll()
		{
		}
		public void UnSelectAll()
		{
		}
		public void Extended()
		{
		}
		public void RemarkFlag()
		{
		}
		#endregion //IEditMenu

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// selectForm is not in components, so it has to be disposed here explicitly.
				selectForm.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion //Dispose

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.testListView = new System.Windows.Forms.ListView();
			this.testImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// testListView
			// 
			this.testListView.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			this.testListView.BackColor = System.Drawing.SystemColors.Window;
			this.testListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.testListView.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.testListView.HideSelection = false;
			this.testListView.Location = new System.Drawing.Point(0, 0);
			this.testListView.MultiSelect = false;
			this.testListView.Name = "testListView";
			this.testListView.Size = new System.Drawing.Size(112, 566);
			this.testListView.TabIndex = 0;
			this.testListView.UseCompatibleStateImageBehavior = false;
			this.testListView.ItemActivate += new System.EventHandler(this.testListView_SelectedIndexChanged);
			this.testListView.SelectedIndexChanged += new System.EventHandler(this.testListView_SelectedIndexChanged);
			this.testListView.Leave += new System.EventHandler(this.testListView_Leave);
			// 
			// testImageList
			// 
			this.testImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.testImageList.ImageSize = new System.Drawing.Size(32, 32);
			this.testImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// TestSelectorPaneUI
			// 
			this.BackColor = System.Drawing.Color.FloralWhite;
			this.Controls.Add(this.testListView);
			this.Name = "TestSelectorPaneUI";
			this.Size = new System.Drawing.Size(112, 566);
			this.Leave += new System.EventHandler(this.TestSelectorPaneUI_Leave);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
