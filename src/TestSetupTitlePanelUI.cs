/*
 * Shows the test name, an information button and an editable setup title in one strip, and tells
 * listeners which edit-menu state fits the focused child. The constructor hooks Enter/Leave
 * handlers onto every nested child, and the designer code hooks the control's own Enter/Leave.
 * Each handler raises EditMenuChangeRequest with a state from stateList, chosen by which control
 * has focus and whether the stored account state is Operator. SetEditMenu records that account
 * state and re-announces the menu state while focus is inside. Clicking the information button, or
 * IEditMenu.Select, raises InformationButtonClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for TestSetupTitlePanelUI.
	/// </summary>
	public class TestSetupTitlePanelUI : System.Windows.Forms.UserControl, ITestSetupTitlePaneUI, IEditMenu
	{
		#region Event Handling

		/// <summary>
		/// The constructor seeds this with Fallback, and since Fallback is private it cannot be
		/// removed from outside, so the click handler and Select invoke it without a null check.
		/// </summary>
		private EventHandler infoButtonClicked;
		public event EventHandler InformationButtonClicked
		{
			add    { infoButtonClicked += value; }
			remove { infoButtonClicked -= value; }
		}


		/// <summary>
		/// This has no fallback subscriber, so every raise below checks it for null first.
		/// </summary>
		private EditMenuChangeRequestEventHandler editMenuChangeRequest;
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add    { editMenuChangeRequest += value; }
			remove { editMenuChangeRequest -= value; }
		}
		
		#endregion

		MenuStateList stateList = new MenuStateList();
		/// <summary>
		/// Holds the enum's default value until SetEditMenu stores a state. gotFocus and the Enter
		/// handler branch on it.
		/// </summary>
		MenuStateList.UserAccountState userAccountState;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Button informationButton;
		private System.Windows.Forms.Label titleLabel;
		private Agilent.B1500.GuiModels.TextBoxStringField titleTextBox;
		private Agilent.B1500.GuiModels.LabelStringField testNameLabel;
		private System.Windows.Forms.Panel titlePanel;
		private System.Windows.Forms.Panel namePanel;

		#region Construction

		public TestSetupTitlePanelUI()
		{
			InitializeComponent();

			infoButtonClicked = new EventHandler(Fallback);

			informationButton.Click += new EventHandler(this.informationButton_Click);

			// Copies the designer image into a new Bitmap so MakeTransparent can make its white
			// pixels transparent before the image goes back on the button.
			Bitmap image = new Bitmap(informationButton.Image);
			image.MakeTransparent(Color.White);
			informationButton.Image = image;

			// Must run after InitializeComponent, because it reaches only the children that exist
			// at this point.
			setFocusCallbacks(this);

		}

		public IStringLabelFieldCoordinator TestNameCoordinator
		{
			get {return testNameLabel.Coordinator;}
		}

		public IStringTextFieldCoordinator TestTitleCoordinator
		{
			get {return titleTextBox.Coordinator;}
		}

		#endregion


		public void SetIcon(Image icon)
		{
			informationButton.Image = icon;
		}


		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;

			// A request goes out only when there is a listener and focus is inside this control;
			// otherwise the state is just stored for later focus events. For Operator, a focused
			// button gets the button state and anything else gets the operator box state. For
			// other accounts, only a focused text box or button produces a request.
			if(editMenuChangeRequest != null && ContainsFocus == true)
			{
				if(userState == MenuStateList.UserAccountState.Operator)
				{
					if(informationButton.Focused == true)
					{
						editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);					
					}
					else
					{
						editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this);
					}
				}
				else
				{
					if(titleTextBox.Focused == true)
					{
						editMenuChangeRequest(stateList.MenuEditTextBoxSelectState, titleTextBox);
					}
					if(informationButton.Focused == true)
					{
						editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);					
					}
				}
			}
		}

		#region Overrides

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			// Splits the width between the two panels in the designer ratio 283:677. At a width of
			// 1000, titlePanel gets 1000*283/677 = 418, and namePanel starts at 418 with a width
			// of 582. Multiplying before dividing keeps the integer result accurate.
			namePanel.Left  = titlePanel.Width = this.Width * 283/677;
			namePanel.Width = this.Width - titlePanel.Width;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Event Handlers
		private void informationButton_Click(object sender, EventArgs e)
		{
			infoButtonClicked(this, e);			
		}

		/// <summary>
		/// An empty subscriber, so that infoButtonClicked is never null.
		/// </summary>
		private static void Fallback(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Recurses depth-first so nested children, such as titleTextBox inside namePanel, get
		/// Enter and Leave handlers too. The panels are hooked as well, but gotFocus ignores any
		/// sender that is neither a text field nor a button.
		/// </summary>
		private void setFocusCallbacks(Control parent)
		{
			foreach(Control c in parent.Controls)
			{
				if(c.Controls != null)
					setFocusCallbacks(c);

				c.Enter += new EventHandler(gotFocus);
                c.Leave += new EventHandler(lostFocus);
			}
		}

		private void gotFocus(object sender, EventArgs e)
		{
			// Dispatches on the sender's type. In this layout, the only TextBoxStringField is
			// titleTextBox and the only Button is informationButton.
			if(sender is TextBoxStringField)
			{
			    if(editMenuChangeRequest != null)
				{
					if(userAccountState == MenuStateList.UserAccountState.Operator)
					{
						// Operators get the operator box state with this control as the target.
						// Other accounts get the text-box state targeting titleTextBox.
						editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this);						
					}
					else
					{
						editMenuChangeRequest(stateList.MenuEditTextBoxSelectState, titleTextBox);
					}
				}
			}
			else if(sender is Button)
			{
				if(editMenuChangeRequest != null)
				{
					editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);					
				}
			}
		}

		private void lostFocus(object sender, EventArgs e)
		{
            if(editMenuChangeRequest != null)
			{
				// When focus moves between children, the old child's Leave fires before the new
				// child's Enter. The menu is therefore reset to the init state first and then set
				// to the new child's state.
				editMenuChangeRequest(stateList.MenuEditInitState, titleTextBox);
			}
		}

		//local event handler for this class
		private void TestSetupTitlePanelUI_Enter(object sender, System.EventArgs e)
		{
			// Runs when focus enters the whole control from outside, and picks the state by which
			// child ended up focused. Unlike gotFocus, the Operator branch here targets
			// titleTextBox.
			if(titleTextBox.Focused == true && editMenuChangeRequest != null)
			{
				if(userAccountState == MenuStateList.UserAccountState.Operator)
				{
					editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, titleTextBox);					
				}
				else
				{
					editMenuChangeRequest(stateList.MenuEditTextBoxSelectState, titleTextBox);
				}
			}
			if(informationButton.Focused == true)
			{
				if(editMenuChangeRequest != null)
				{
					editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);					
				}
			}
		}

		private void TestSetupTitlePanelUI_Leave(object sender, System.EventArgs e)
		{
			// Resets the menu to its init state when focus leaves the control altogether.
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(stateList.MenuEditInitState, titleTextBox);
			}
		}

		#endregion

		#region IEditMenu Members
		
		/// <summary>
		/// The edit commands other than Select do nothing on this control.
		/// </summary>
		public void Cut()
		{
		}

		public void Copy()
		{
		}

		public void Paste()
		{
		}

		public void Rename()
		{
		}

		public void Delete()
		{
		}

		public void DeleteAll ()
		{
		}

		void IEditMenu.Select()
		{
			// Selecting through the edit menu acts like clicking the information button.
			infoButtonClicked(this, EventArgs.Empty);
		}

		public void SelectAll ()
		{ 
		}

		public void UnSelectAll ()
		{ 
		}

		public void Extended ()
		{ 
		}
		
		public void RemarkFlag()
		{
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestSetupTitlePanelUI));
			this.panel = new System.Windows.Forms.Panel();
			this.namePanel = new System.Windows.Forms.Panel();
			this.titleTextBox = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.titleLabel = new System.Windows.Forms.Label();
			this.titlePanel = new System.Windows.Forms.Panel();
			this.informationButton = new System.Windows.Forms.Button();
			this.testNameLabel = new Agilent.B1500.GuiModels.LabelStringField();
			this.panel.SuspendLayout();
			this.namePanel.SuspendLayout();
			this.titlePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.namePanel);
			this.panel.Controls.Add(this.titlePanel);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(677, 24);
			this.panel.TabIndex = 0;
			// 
			// namePanel
			// 
			this.namePanel.Controls.Add(this.titleTextBox);
			this.namePanel.Controls.Add(this.titleLabel);
			this.namePanel.Location = new System.Drawing.Point(283, 0);
			this.namePanel.Name = "namePanel";
			this.namePanel.Size = new System.Drawing.Size(394, 24);
			this.namePanel.TabIndex = 5;
			// 
			// titleTextBox
			// 
			this.titleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.titleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.titleTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleTextBox.Location = new System.Drawing.Point(110, 0);
			this.titleTextBox.Name = "titleTextBox";
			this.titleTextBox.ReadOnly = false;
			this.titleTextBox.Size = new System.Drawing.Size(283, 24);
			this.titleTextBox.TabIndex = 3;
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.titleLabel.Location = new System.Drawing.Point(0, 0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(105, 24);
			this.titleLabel.TabIndex = 2;
			this.titleLabel.Text = "Setup Name :";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// titlePanel
			// 
			this.titlePanel.Controls.Add(this.informationButton);
			this.titlePanel.Controls.Add(this.testNameLabel);
			this.titlePanel.Location = new System.Drawing.Point(0, 0);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(283, 24);
			this.titlePanel.TabIndex = 4;
			// 
			// informationButton
			// 
			this.informationButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.informationButton.Image = ((System.Drawing.Image)(resources.GetObject("informationButton.Image")));
			this.informationButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.informationButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.informationButton.Location = new System.Drawing.Point(250, 0);
			this.informationButton.Name = "informationButton";
			this.informationButton.Size = new System.Drawing.Size(24, 24);
			this.informationButton.TabIndex = 2;
			// 
			// testNameLabel
			// 
			this.testNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.testNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.testNameLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.testNameLabel.Location = new System.Drawing.Point(3, 0);
			this.testNameLabel.Name = "testNameLabel";
			this.testNameLabel.Size = new System.Drawing.Size(246, 24);
			this.testNameLabel.TabIndex = 1;
			this.testNameLabel.TabStop = false;
			this.testNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TestSetupTitlePanelUI
			// 
			this.Controls.Add(this.panel);
			this.Name = "TestSetupTitlePanelUI";
			this.Size = new System.Drawing.Size(677, 24);
			this.Enter += new System.EventHandler(this.TestSetupTitlePanelUI_Enter);
			this.Leave += new System.EventHandler(this.TestSetupTitlePanelUI_Leave);
			this.panel.ResumeLayout(false);
			this.namePanel.ResumeLayout(false);
			this.titlePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
