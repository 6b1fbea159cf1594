/*
 * Shows a titled pane with two check boxes, one for the progress graph and one for the time-data
 * list, and raises OnGraphEnabledChanged or OnListEnabledChanged when either one is toggled. It
 * also takes part in the edit menu. Focus entering a check box, focus leaving the pane, or a call
 * to SetEditMenu raises EditMenuChangeRequest with a menu state chosen by the user account, and
 * IEditMenu.Select toggles the focused box. On resize the two boxes share the panel width in fixed
 * proportions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Generic;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Operation.Resources;
using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class SpguControlDisplaySetupUI : TitledParamEditPane, ISpguControlDisplaySetupUI, IEditMenu {
		private MenuStateList.UserAccountState userAccountState;
		private System.ComponentModel.IContainer components;
		private CheckBox checkBox_Graph;		
		private CheckBox checkBox_List;
		public SpguControlDisplaySetupUI() {
			InitializeComponent();
			// A no-op handler is always attached, so the CheckedChanged handlers can invoke these
			// delegates without a null check.
			onGraphEnabledChanged += Fallback;
			onListEnabledChanged += Fallback;			
		}

		public event EventHandler OnGraphEnabledChanged {
			add {onGraphEnabledChanged += value;}
			remove {onGraphEnabledChanged -= value;}
		}

		public event EventHandler OnListEnabledChanged {
			add {onListEnabledChanged += value;}
			remove {onListEnabledChanged -= value;}
		}

		public bool GraphEnabled{
			get{ return	(checkBox_Graph.Checked); }
			set{
				checkBox_Graph.Checked = value;
			}
		}
	
		public bool ListEnabled{
			get{ return (checkBox_List.Checked); }
			set{ checkBox_List.Checked = value;}
		}


		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest { 
			add {editMenuChangeRequest += value;} 
			remove {editMenuChangeRequest -= value;}
		}

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		
		private MenuStateList stateList = new MenuStateList();

		
		public void SetEditMenu(MenuStateList.UserAccountState userState){
			userAccountState = userState;
			// A request is raised only when a check box has focus. Operators get the initial menu
			// state and other accounts get the button-select state.
			if (editMenuChangeRequest != null) {
				if (userAccountState == MenuStateList.UserAccountState.Operator) {
					if (checkBox_Graph.Focused 
						|| checkBox_List.Focused 				   
						) {
						editMenuChangeRequest(stateList.MenuEditInitState, this);
					}
				}else{
					if (checkBox_Graph.Focused 
						|| checkBox_List.Focused 				   
						) {
						editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
					}
				}
			}
		}

		protected EventHandler onGraphEnabledChanged;
		protected EventHandler onListEnabledChanged;
		

		private void checkBox_Graph_CheckedChanged(object	sender,	EventArgs	e){ 
			onGraphEnabledChanged(this, e);
		}

		private void checkBox_List_CheckedChanged(object	sender,	EventArgs	e){ 
			onListEnabledChanged(this, e);
		}
		
		private void basepanel_Resize(object sender, EventArgs e){
			int width = this.Width - checkBox_Graph.Left;
			// The width is split 200:15:200:15 out of 430. At the designer width of 456 with the
			// graph box at left 25, the usable width is 431. The graph box gets 431*200/430 = 200
			// after integer truncation, and the list box starts at 25+200+15 = 240 and is also 200
			// wide.
			checkBox_Graph.Width = (width * graphWidthBasis) / totalWidthBasis;
			// checkBox_List
			checkBox_List.Left = checkBox_Graph.Right + marginWidthBasis;
			checkBox_List.Width = (width * listWidthBasis) / totalWidthBasis;
		}

		private static void Fallback(object sender, EventArgs args) {
		}

		private void checkBox_Graph_Enter(object sender, EventArgs e) {
			if (editMenuChangeRequest != null) {					
				if (userAccountState == MenuStateList.UserAccountState.Operator) {
					editMenuChangeRequest(stateList.MenuEditInitState,this);						
					return;
				}						
				// When a box gains focus, non-operator accounts get the check-box select state,
				// while operators are kept at the initial state.
				editMenuChangeRequest(stateList.MenuEditCheckBoxSelectState, this);				
			}
		}

		private void checkBox_List_Enter(object sender, EventArgs e) {
			if (editMenuChangeRequest != null) {				
				if (userAccountState == MenuStateList.UserAccountState.Operator) {
					editMenuChangeRequest(stateList.MenuEditInitState,this);						
					return;
				}				
				editMenuChangeRequest(stateList.MenuEditCheckBoxSelectState, this);				
			}
		}

		private void SpguControlDisplaySetupUI_Leave(object sender, EventArgs e) {
			if (editMenuChangeRequest != null) {
				editMenuChangeRequest(stateList.MenuEditInitState, this);				
			}
		}

		public void Cut() {}
		public void Copy() {}
		public void Paste() {}
		public void Rename() {}
		public void Delete() {}
		public void DeleteAll() {}
		/// <summary>
		/// Toggling Checked raises CheckedChanged, so the flip reaches OnGraphEnabledChanged or
		/// OnListEnabledChanged just as a mouse click would.
		/// </summary>
		void IEditMenu.Select() {
			if (checkBox_Graph.Focused) {
				checkBox_Graph.Checked=!checkBox_Graph.Checked;
			}
			if (checkBox_List.Focused) {
				checkBox_List.Checked=!checkBox_List.Checked;
			}
		}
		public void SelectAll() {}
		public void UnSelectAll() {}
		public void Extended() {}
		public void RemarkFlag() {}
		
		
		protected override	void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region	Component Designer generated code
		private void InitializeComponent() {
			this.checkBox_Graph = new System.Windows.Forms.CheckBox();
			this.checkBox_List = new System.Windows.Forms.CheckBox();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();

			// label_Caption
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(456, 22);
			this.label_Caption.Text = "Progress Monitor";
			
			// basepanel
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.basepanel.Controls.Add(checkBox_List);
			this.basepanel.Controls.Add(checkBox_Graph);
			this.basepanel.Size = new System.Drawing.Size(456, 64);			
			this.basepanel.Resize += new System.EventHandler(this.basepanel_Resize);
			
			// checkBox_Graph
			this.checkBox_Graph.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.checkBox_Graph.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox_Graph.Location = new System.Drawing.Point(25, 16);
			this.checkBox_Graph.Name = "checkBox_Graph";
			this.checkBox_Graph.Size = new System.Drawing.Size(200, 24);
			this.checkBox_Graph.TabIndex = 1;
			this.checkBox_Graph.Text = "Graph : % of Progress";
			this.checkBox_Graph.CheckedChanged  +=  new System.EventHandler(this.checkBox_Graph_CheckedChanged);
			this.checkBox_Graph.Enter += new System.EventHandler(this.checkBox_Graph_Enter);

			// checkBox_List
			this.checkBox_List.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.checkBox_List.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox_List.Location = new System.Drawing.Point(240, 16);
			this.checkBox_List.Name = "checkBox_List";
			this.checkBox_List.Size = new System.Drawing.Size(200, 24);
			this.checkBox_List.TabIndex = 2;
			this.checkBox_List.Text = "List : Time Data";
			this.checkBox_List.CheckedChanged  +=  new System.EventHandler(this.checkBox_List_CheckedChanged);
			this.checkBox_List.Enter += new System.EventHandler(this.checkBox_List_Enter);

			// SpguControlDisplaySetupUI
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "SpguControlDisplaySetupUI";
			this.Size = new System.Drawing.Size(456, 88);
			this.Leave += new System.EventHandler(this.SpguControlDisplaySetupUI_Leave);

			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
		private static readonly int graphWidthBasis = 200;
		private static readonly int listWidthBasis = 200;		
		private static readonly int marginWidthBasis = 15;
		/// <summary>
		/// This evaluates to 430. Static initializers run in textual order, so the three bases
		/// above are already set.
		/// </summary>
		private static readonly int totalWidthBasis = graphWidthBasis	+ marginWidthBasis + listWidthBasis + marginWidthBasis;
		/// <summary>
		/// Maps the interface's Enabled onto the control's own Enabled, which in Windows Forms also
		/// disables the child check boxes.
		/// </summary>
		bool ISpguControlDisplaySetupUI.Enabled	{
			get {return Enabled;}
			set {Enabled = value;}
		}		
	}
}
