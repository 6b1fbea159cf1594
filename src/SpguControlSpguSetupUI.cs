/*
 * A small titled pane with two buttons, Pulse/ALWG... and Advanced..., which raise
 * SpguSetupClicked and AdvancedClicked for a controller to handle. It also takes part in the edit
 * menu. When either button gains focus it requests the button-select menu state, and when the pane
 * loses focus it requests the initial state. The menu's Select command fires the event of
 * whichever button is focused, while the other edit commands do nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels ;
using Agilent.B1500.GuiModels.Composition ;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguControlSpguSetupUI : Agilent.B1500.GuiModels.Composition.TitledParamEditPane, ISpguControlSpguSetupUI, Agilent.B1500.GuiModels.IEditMenu
	{
		protected EventHandler onAdvanced;
		protected EventHandler onSpguSetup;
		EditMenuChangeRequestEventHandler onEditMenuChangeRequest = null;
		private System.ComponentModel.IContainer components = null;
		private MenuStateList stateList = new MenuStateList();
		private System.Windows.Forms.Button advancedSetupButton;
		private System.Windows.Forms.Button spguSetupButton;

		public SpguControlSpguSetupUI()
		{
			InitializeComponent();
			ButtonTraits buttonTraits = new ButtonTraits() ;
			buttonTraits.ApplyTo(spguSetupButton) ;
			buttonTraits.ApplyTo(advancedSetupButton) ;
			// Both event delegates start with the empty Fallback handler, so the click handlers
			// and Select can invoke them without a null check even when nothing has subscribed.
			onAdvanced = new EventHandler(Fallback);
			onSpguSetup = new EventHandler(Fallback);
		}
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.advancedSetupButton = new System.Windows.Forms.Button();
			this.spguSetupButton = new System.Windows.Forms.Button();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.advancedSetupButton);
			this.basepanel.Controls.Add(this.spguSetupButton);
			this.basepanel.Size = new System.Drawing.Size(224, 56);
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(224, 22);
			this.label_Caption.Text = "SPGU Setup";
			// 
			// advancedSetupButton
			// 
			this.advancedSetupButton.BackColor = System.Drawing.SystemColors.Control;
			this.advancedSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.advancedSetupButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.advancedSetupButton.Location = new System.Drawing.Point(113, 10);
			this.advancedSetupButton.Name = "advancedSetupButton";
			this.advancedSetupButton.Size = new System.Drawing.Size(98, 32);
			this.advancedSetupButton.TabIndex = 2;
			this.advancedSetupButton.Text = "Advanced...";
			this.advancedSetupButton.UseVisualStyleBackColor = false;
			this.advancedSetupButton.Click += new System.EventHandler(this.advancedSetupButton_Click);
			this.advancedSetupButton.Enter += new System.EventHandler(this.advancedSetupButton_Enter);
			// 
			// spguSetupButton
			// 
			this.spguSetupButton.BackColor = System.Drawing.SystemColors.Control;
			this.spguSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.spguSetupButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.spguSetupButton.Location = new System.Drawing.Point(9, 10);
			this.spguSetupButton.Name = "spguSetupButton";
			this.spguSetupButton.Size = new System.Drawing.Size(98, 32);
			this.spguSetupButton.TabIndex = 1;
			this.spguSetupButton.Text = "Pulse/ALWG...";
			this.spguSetupButton.UseVisualStyleBackColor = false;
			this.spguSetupButton.Click += new System.EventHandler(this.spguSetupButton_Click);
			this.spguSetupButton.Enter += new System.EventHandler(this.spguSetupButton_Enter);
			// 
			// SpguControlSpguSetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "SpguControlSpguSetupUI";
			this.Size = new System.Drawing.Size(224, 80);
			this.Leave += new System.EventHandler(this.SpguControlSpguSetupUI_Leave);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region ISpguControlSpguSetupUI  member
		public event System.EventHandler SpguSetupClicked
		{
			add
			{ onSpguSetup += value; }
			// Removing every outside subscriber still leaves Fallback in the delegate, because it
			// is added in the constructor and nothing here removes it.
			remove
			{ onSpguSetup -= value; }
		}

		public event EventHandler AdvancedClicked
		{
			add
			{ onAdvanced += value; }
			remove
			{ onAdvanced -= value; }
		}
		#endregion
		#region IEditMenu member
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { onEditMenuChangeRequest += value; }
			remove { onEditMenuChangeRequest -= value; }
		}
		
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			// Asks for a menu change only when one of the buttons has focus; the Operator and
			// non-Operator branches request the same button-select state.
			if ( onEditMenuChangeRequest != null)
			{
				if(userState == MenuStateList.UserAccountState.Operator)
				{
					if(spguSetupButton.Focused || advancedSetupButton.Focused)
						onEditMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
				}
				else
				{
					if(spguSetupButton.Focused || advancedSetupButton.Focused)
						onEditMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
				}
			}
		}
		#endregion
		#region User Interface Events
		private void advancedSetupButton_Click(object sender, System.EventArgs e)
		{
			onAdvanced(this, e);
		}

		private void spguSetupButton_Click(object sender, System.EventArgs e)
		{
			onSpguSetup(this, e);
		}
		#endregion	
		#region private
		private static void Fallback(object sender, System.EventArgs args)
		{

		}
		#endregion

		private void spguSetupButton_Enter(object sender, System.EventArgs e)
		{
			if ( onEditMenuChangeRequest != null)
				onEditMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
		}

		private void advancedSetupButton_Enter(object sender, System.EventArgs e)
		{
			if ( onEditMenuChangeRequest != null)
				onEditMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
		}
		#region IEditMenu
		public void Cut(){}
		public void Copy(){}
		public void Paste(){}
		public void Rename(){}
		public void Delete(){}
		public void DeleteAll(){}
		/// <summary>
		/// The edit menu's Select acts like clicking the focused button; a focused button fires its
		/// own event, and if neither button has focus nothing is raised.
		/// </summary>
		void IEditMenu.Select()
		{
			EventArgs args = new EventArgs();
			if(spguSetupButton.Focused == true)
				this.onSpguSetup(this, args);
			if(advancedSetupButton.Focused == true)
				this.onAdvanced(this, args);
		}
		public void SelectAll(){}
		public void UnSelectAll(){}
		public void Extended(){}
		public void RemarkFlag(){}
		#endregion
		/// <summary>
		/// Leaving the pane resets the edit menu to its initial state, replacing the button-select
		/// state requested on Enter.
		/// </summary>
		private void SpguControlSpguSetupUI_Leave(object sender, System.EventArgs e)
		{
			if ( onEditMenuChangeRequest != null)
				onEditMenuChangeRequest(stateList.MenuEditInitState, this);
		}

	}
}
