/*
 * Wraps the inherited textBox with an editor button docked left and a keypad button docked right,
 * each raising its own event. It exposes its value through an AlwgDataFieldCoordinator created for
 * this control. Entering and leaving the text box raises EditMenuChangeRequest with the
 * various-box state or the init state. The context menu offers Cut, Copy and Paste, which call the
 * inherited operations. A Select entry and a separator are placed ahead of them after the designer
 * code runs. OnLoad takes the button images and alignments from AlwgDataFieldTraits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for TextBoxAlwgDataField.
	/// </summary>
	public class TextBoxAlwgDataField : TextBoxField, ITextFieldControl, ITextFieldWithKeypad, IEditMenuChangeRequestReporter
	{
		/// <summary>
		/// Supplies the menu states passed with EditMenuChangeRequest.
		/// </summary>
		MenuStateList stateList = new MenuStateList();

		#region Event Handling
		// ButtonClick  ... when clicked keypad button
		// EditorButtonClick  ... when clicked editor button

		private event EventHandler onKeypadButtonClick;
		/// <summary>
		/// Raised, with this field as the sender, when keypadButton is clicked.
		/// </summary>
		public  event EventHandler ButtonClick
		{
			add    { onKeypadButtonClick += value; }
			remove { onKeypadButtonClick -= value; }
		}

		private event EventHandler onEditorButtonClick;
		public event EventHandler EditorButtonClick
		{
			add    { onEditorButtonClick += value; }
			remove { onEditorButtonClick -= value; }
		}

		/// <summary>
		/// This has no fallback subscriber, so the text box Enter and Leave handlers check it for
		/// null before raising it.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add    { editMenuChangeRequest += value; }
			remove { editMenuChangeRequest -= value; }
		}
		#endregion

		#region Construction
		/// <summary>
		/// Created in the constructor and returned by both Coordinator properties, so callers share
		/// one instance.
		/// </summary>
		private AlwgDataFieldCoordinator coordinator;

		#region Auto Generated Code
		private System.ComponentModel.Container components = null;
		protected System.Windows.Forms.Panel keypadBase;
		protected System.Windows.Forms.Button keypadButton;
		protected System.Windows.Forms.Panel editorBase;
		protected System.Windows.Forms.Button editorButton;
		private System.Windows.Forms.ContextMenu alwContextMenu;
		private System.Windows.Forms.MenuItem menuItemCut;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuSelectSeparator;
		private System.Windows.Forms.MenuItem menuSelect;

		#endregion

		public TextBoxAlwgDataField()
		{
			InitializeComponent();
			// InitializeComponent left the order as textBox 0, editorBase 1, keypadBase 2; these
			// two calls change it to keypadBase 0, editorBase 1, textBox 2. This raises the button
			// panels above textBox, so where textBox (x 16 to 103) overlaps editorBase (0 to 18)
			// and keypadBase (101 to 120), the panels are drawn on top.
			Controls.SetChildIndex(this.editorBase, 0);
			Controls.SetChildIndex(this.keypadBase, 0);

			coordinator = new AlwgDataFieldCoordinator(this);
			// Seeds both click events with Fallback so the click handlers can raise them without a
			// null check.
			onKeypadButtonClick += new EventHandler(Fallback);
 			onEditorButtonClick += new EventHandler(Fallback);

			// Appends Select and its separator after the designer's Cut, Copy and Paste. The Index
			// assignments then reorder the menu to Select, separator, Cut, Copy, Paste.
			alwContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{					this.menuSelect,
					this.menuSelectSeparator});
			menuSelect.Index = 0;
			menuSelectSeparator.Index = 1;
			menuItemCut.Index = 2;
			menuItemCopy.Index = 3;
			menuItemPaste.Index = 4;

		}
		#endregion

		#region Properties ITextFieldControl

		/// <summary>
		/// An explicit implementation that returns the same coordinator as the typed public
		/// property below.
		/// </summary>
		ITextFieldCoordinator ITextFieldControl.Coordinator
		{
			get {return coordinator;}
		}

		public IAlwgDataFieldCoordinator Coordinator
		{
			get {return coordinator;}
		}
		#endregion

		#region ITextFieldWithKeypad Interface

		public object Proxy
		{
			get {return ((IAlwgDataFieldCoordinator)coordinator).Proxy;}
			// Forwards to the coordinator. The setter casts to IAlwgDataProxy, so a value of
			// another type throws InvalidCastException, while null passes through.
			set {((IAlwgDataFieldCoordinator)coordinator).Proxy = (IAlwgDataProxy)value;}
		}
		#endregion

		#region  Overrides

		protected override void OnLoad(EventArgs args)
		{
			base.OnLoad(args);

			// Button images and alignments are applied at load, which replaces whatever the
			// buttons held before.
			AlwgDataFieldTraits prefs = new AlwgDataFieldTraits();

			keypadButton.Image            =  prefs.KeypadImage;
			keypadButton.ImageAlign       =  prefs.KeypadImageAlign;

			editorButton.Image            =  prefs.EditorImage;
			editorButton.ImageAlign       =  prefs.EditorImageAlign;
		}

		#endregion

		#region Event Handlers

		private void menuCut_Click(object sender, EventArgs args)
		{
			// The context menu items delegate to the inherited Cut, Copy and Paste operations.
			base.Cut();
		}

		private void menuCopy_Click(object sender, EventArgs args)
		{
			base.Copy();
		}

		private void menuPaste_Click(object sender, EventArgs args)
		{
			base.Paste();
		}

		private void keypadButton_Click(object sender, EventArgs args)
		{
			onKeypadButtonClick(this, EventArgs.Empty);
		}

		private void editorButton_Click(object sender, EventArgs args)
		{
			onEditorButtonClick(this, EventArgs.Empty);
		}

		protected virtual void keypadBase_Paint(object sender, PaintEventArgs args)
		{
			// Draws an edge for the 19x24 keypad panel at fixed coordinates: dark lines along rows
			// 0 and 1, and window-colored lines along the bottom (y = 21) and the right (x = 18).
			// The coordinates do not depend on the panel's size.
			Pen pen = new Pen(SystemColors.ControlDark);

			args.Graphics.DrawLine(pen,  0,  0, 17,  0);

			pen.Color = SystemColors.ControlDarkDark;
			args.Graphics.DrawLine(pen,  0,  1, 16,  1);

			pen.Color = SystemColors.Window;
			args.Graphics.DrawLine(pen,  0,  21, 17, 21);
			args.Graphics.DrawLine(pen, 18,   0, 18, 21);
		}

		private void editorBase_Paint(object sender, PaintEventArgs args)
		{
			// Similar edging for the editor panel, but the horizontal lines run to
			// editorBase.Width and the dark lines also cover the left edge. No line is drawn on
			// the right, the side facing the text box.
			Pen pen = new Pen(SystemColors.ControlDark);

			args.Graphics.DrawLine(pen, 0, 0, editorBase.Width,  0);
			args.Graphics.DrawLine(pen, 0, 0, 0,  20);

			pen.Color = SystemColors.ControlDarkDark;
			args.Graphics.DrawLine(pen, 1, 1, editorBase.Width,  1);
			args.Graphics.DrawLine(pen, 1, 1, 1, 19);
			
			pen.Color = SystemColors.Window;
			args.Graphics.DrawLine(pen, 0,  21, editorBase.Width, 21);

			pen.Color = SystemColors.ControlLight;
			args.Graphics.DrawLine(pen, 1,  20, editorBase.Width, 20);
		}
        private void textBox_Enter(object sender, System.EventArgs e)
		{
			// Focus on the inner text box reports the various-box state with this field as the
			// target. The Leave handler below resets the menu to the init state.
			if( editMenuChangeRequest != null)
			{
				editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this);
			}
		}

		private void textBox_Leave(object sender, System.EventArgs e)
		{
			if( editMenuChangeRequest != null)
			{
				editMenuChangeRequest(stateList.MenuEditInitState, this);
			}
		}

		/// <summary>
		/// Empty handler preloaded into the button click events so raising them never meets a
		/// null delegate.
		/// </summary>
		private static void Fallback(object sender, System.EventArgs args)
		{
		}

		#endregion

		#region Auto Generated Code

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.keypadBase = new System.Windows.Forms.Panel();
			this.keypadButton = new System.Windows.Forms.Button();
			this.editorBase = new System.Windows.Forms.Panel();
			this.editorButton = new System.Windows.Forms.Button();
			this.alwContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemCut = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.menuSelect = new System.Windows.Forms.MenuItem();
			this.menuSelectSeparator = new System.Windows.Forms.MenuItem();
			this.keypadBase.SuspendLayout();
			this.editorBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.textBox.ContextMenu = this.alwContextMenu;
			this.textBox.Dock = System.Windows.Forms.DockStyle.None;
			this.textBox.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox.Location = new System.Drawing.Point(16, 0);
			this.textBox.Size = new System.Drawing.Size(87, 22);
			this.textBox.Enter += new System.EventHandler(this.textBox_Enter);
			this.textBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// keypadBase
			// 
			this.keypadBase.Controls.Add(this.keypadButton);
			this.keypadBase.Dock = System.Windows.Forms.DockStyle.Right;
			this.keypadBase.Location = new System.Drawing.Point(101, 0);
			this.keypadBase.Name = "keypadBase";
			this.keypadBase.Size = new System.Drawing.Size(19, 24);
			this.keypadBase.TabIndex = 0;
			this.keypadBase.Paint += new System.Windows.Forms.PaintEventHandler(this.keypadBase_Paint);
			// 
			// keypadButton
			// 
			this.keypadButton.BackColor = System.Drawing.SystemColors.Control;
			this.keypadButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.keypadButton.Location = new System.Drawing.Point(1, 2);
			this.keypadButton.Name = "keypadButton";
			this.keypadButton.Size = new System.Drawing.Size(16, 18);
			this.keypadButton.TabIndex = 1;
			this.keypadButton.TabStop = false;
			this.keypadButton.UseVisualStyleBackColor = false;
			this.keypadButton.Click += new System.EventHandler(this.keypadButton_Click);
			// 
			// editorBase
			// 
			this.editorBase.Controls.Add(this.editorButton);
			this.editorBase.Dock = System.Windows.Forms.DockStyle.Left;
			this.editorBase.Location = new System.Drawing.Point(0, 0);
			this.editorBase.Name = "editorBase";
			this.editorBase.Size = new System.Drawing.Size(18, 24);
			this.editorBase.TabIndex = 1;
			this.editorBase.Paint += new System.Windows.Forms.PaintEventHandler(this.editorBase_Paint);
			// 
			// editorButton
			// 
			this.editorButton.BackColor = System.Drawing.SystemColors.Control;
			this.editorButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.editorButton.Location = new System.Drawing.Point(2, 2);
			this.editorButton.Name = "editorButton";
			this.editorButton.Size = new System.Drawing.Size(16, 18);
			this.editorButton.TabIndex = 0;
			this.editorButton.TabStop = false;
			this.editorButton.UseVisualStyleBackColor = false;
			this.editorButton.Click += new System.EventHandler(this.editorButton_Click);
			// 
			// alwContextMenu
			// 
			this.alwContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemCut,
																							this.menuItemCopy,
																							this.menuItemPaste});
			// 
			// menuItemCut
			// 
			this.menuItemCut.Index = 0;
			this.menuItemCut.Text = "Cut";
			this.menuItemCut.Click += new System.EventHandler(this.menuCut_Click);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 1;
			this.menuItemCopy.Text = "Copy";
			this.menuItemCopy.Click += new System.EventHandler(this.menuCopy_Click);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Index = 2;
			this.menuItemPaste.Text = "Paste";
			this.menuItemPaste.Click += new System.EventHandler(this.menuPaste_Click);
			// 
			// menuSelect
			// 
			this.menuSelect.Index = -1;
			this.menuSelect.Text = "Select";
			// 
			// menuSelectSeparator
			// 
			this.menuSelectSeparator.Index = -1;
			this.menuSelectSeparator.Text = "-";
			// 
			// TextBoxAlwgDataField
			// 
			this.Controls.Add(this.editorBase);
			this.Controls.Add(this.keypadBase);
			this.Name = "TextBoxAlwgDataField";
			this.Size = new System.Drawing.Size(120, 24);
			this.Controls.SetChildIndex(this.keypadBase, 0);
			this.Controls.SetChildIndex(this.editorBase, 0);
			this.Controls.SetChildIndex(this.textBox, 0);
			this.keypadBase.ResumeLayout(false);
			this.editorBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion //Auto Generated Code
	}
}
