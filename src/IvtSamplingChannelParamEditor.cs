/*
 * A row control that edits one sampling channel's settings: a select radio button, unit and mode
 * combo boxes, and two name text boxes. When given an IvtSamplingChannelParamProxy, it binds each
 * field's Coordinator to one of that proxy's sub-proxies and enables the name boxes as the proxy
 * says. Both constructors hook Enter and Leave on every nested control, so focus changes raise
 * EditMenuChangeRequest with a MenuStateList state array and the field involved. When the stored
 * account state is Operator, the operator states are chosen. Clicking the radio button or entering
 * a field raises the item-clicked event, so a container can select this row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvtSamplingChannelParamEditor
		: ParamEditor, IIvtSamplingChannelParamEditor, IChannelParamEditorManip
	{
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.RadioButton radioButton_Selected;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Unit;
		private Agilent.B1500.GuiModels.TextBoxStringField textBox_VName;
		private Agilent.B1500.GuiModels.TextBoxStringField textBox_IName;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Mode;

		// Required designer variable.
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the int[] menu-state arrays passed with each change request.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();
		/// <summary>
		/// Read by gotFocus and the Enter handler to pick operator or normal states; it keeps its
		/// default value until SetEditMenu sets it.
		/// </summary>
		private MenuStateList.UserAccountState userAccountState;
		/// <summary>
		/// Stays null with the parameterless constructor until Proxy is set; Dispose disposes it
		/// when present.
		/// </summary>
		private IvtSamplingChannelParamProxy proxy;

		/// <summary>
		/// Leaves the fields unbound; the Proxy setter must run before the fields reach any proxy.
		/// </summary>
		public IvtSamplingChannelParamEditor()
		{
			proxy = null;

			InitializeComponent();

			// Must follow InitializeComponent, because it walks the controls created there.
			setFocusCallbacks(this);
		}

		public IvtSamplingChannelParamEditor(IvtSamplingChannelParamProxy argProxy)
		{
			if (argProxy == null)
			{
				throw new ArgumentNullException();
			}

			proxy = argProxy;

			InitializeComponent();

			// Needs both the proxy and the created fields, so it runs after InitializeComponent.
			AssignProxies();

			setFocusCallbacks(this);
		}

		/// <summary>
		/// Private backing event, so changeMenu and SetEditMenu can test for subscribers while the
		/// public event only forwards add and remove.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				editMenuChangeRequest += value;
			}
			remove
			{
				editMenuChangeRequest -= value;
			}
		}

		public override bool Selected
		{
			get
			{
				return radioButton_Selected.Checked;
			}
			set
			{
				radioButton_Selected.Checked = value;
			}
		}

		public string Unit
		{
			get
			{
				return comboBox_Unit.Text;
			}
			set
			{
				comboBox_Unit.Text = value;
			}
		}

		public string VName
		{
			get
			{
				return textBox_VName.Text;
			}
			set
			{
				textBox_VName.Text = value;
			}
		}

		public string IName
		{
			get
			{
				return textBox_IName.Text;
			}
			set
			{
				textBox_IName.Text = value;
			}
		}

		public string Mode
		{
			get
			{
				return comboBox_Mode.Text;
			}
			set
			{
				comboBox_Mode.Text = value;
			}
		}

		/// <summary>
		/// No field backs this value: reads always return an empty string and writes are dropped.
		/// </summary>
		public string Function
		{
			get
			{
				return string.Empty;
			}
			set {}
		}

		public IvtSamplingChannelParamProxy Proxy
		{
			get
			{
				return proxy;
			}

			// A null value throws and leaves the previous proxy bound; any other value rebinds all
			// four fields at once.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				proxy = value;

				AssignProxies();
			}
		}

		public FieldLocations FieldLocations
		{
			get
			{
				// A new object on each read, listing the four editable fields from left to right;
				// the radio button is left out.
				return new FieldLocations(comboBox_Unit, textBox_VName, textBox_IName, comboBox_Mode);
			}
		}

		public void SetItemizer(IItemizer itemizer)
		{
			// The radio button has no coordinator, so only the four data fields share the
			// itemizer.
			comboBox_Unit.Coordinator.Itemizer = itemizer;
			textBox_VName.Coordinator.Itemizer = itemizer;
			textBox_IName.Coordinator.Itemizer = itemizer;
			comboBox_Mode.Coordinator.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			comboBox_Unit.Coordinator.Messenger = messenger;
			textBox_VName.Coordinator.Messenger = messenger;
			textBox_IName.Coordinator.Messenger = messenger;
			comboBox_Mode.Coordinator.Messenger = messenger;
		}

		/// <summary>
		/// The state is stored even when nobody listens, so later focus handlers use it. For
		/// Operator, the operator state is requested for comboBox_Unit whether or not it has focus;
		/// otherwise only a focused field gets a request.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			this.userAccountState = userState;

			if (editMenuChangeRequest != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,comboBox_Unit);
				}
				else
				{
					if (comboBox_Unit.Focused)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState,comboBox_Unit);
					}

					if (textBox_VName.Focused)
					{
						changeMenu(stateList.MenuEditTextBoxSelectState,textBox_VName);
					}

					if (textBox_IName.Focused)
					{
						changeMenu(stateList.MenuEditTextBoxSelectState,textBox_IName);
					}

					if (comboBox_Mode.Focused)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState,comboBox_Mode);
					}
				}
			}
		}

		/// <summary>
		/// Requires a non-null proxy. The enabled flags are read once, here, and are not tracked
		/// afterward.
		/// </summary>
		private void AssignProxies()
		{
			comboBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
			textBox_VName.Coordinator.Proxy = proxy.VNameProxy;
			textBox_IName.Coordinator.Proxy = proxy.INameProxy;
			comboBox_Mode.Coordinator.Proxy = proxy.ModeProxy;

			textBox_VName.Enabled = proxy.VNameEnabled;
			textBox_IName.Enabled = proxy.INameEnabled;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Resize can arrive before InitializeComponent has created the fields, so layout is
			// skipped while any of them is null.
			if (comboBox_Unit != null && textBox_VName != null
				&& textBox_IName != null && comboBox_Mode != null)
			{
				// The two name boxes split the space between VName's left edge and the mode combo.
				// With Width 488, VName.Left 161 and Mode width 104: VName.Width = 223/2 = 111,
				// IName.Left = 272, IName.Width = 112, Mode.Left = 384.
				textBox_VName.Width = (Width - textBox_VName.Left - comboBox_Mode.Width) / 2;
				textBox_IName.Left = textBox_VName.Right;
				textBox_IName.Width = Width - textBox_IName.Left - comboBox_Mode.Width;
				comboBox_Mode.Left = textBox_IName.Right;
			}
		}

		private void radioButton_Selected_Click(object sender, System.EventArgs e)
		{
			OnItemClicked(new ParamEditEventArgs(this));
		}

		private void editor_Enter(object sender, System.EventArgs e)
		{
			OnItemClicked(new ParamEditEventArgs(this));
		}

		/// <summary>
		/// Recurses before hooking, so the panel and every control inside it get the handlers. Each
		/// field also has editor_Enter wired by the designer, so entering a field runs both
		/// handlers.
		/// </summary>
		private void setFocusCallbacks(Control parent)
		{
			foreach(Control control in parent.Controls)
			{
				if (control.Controls != null)
				{
					setFocusCallbacks(control);
				}
				control.Enter +=new EventHandler(this.gotFocus);
				control.Leave +=new EventHandler(this.lostFocus);
			}
		}

		/// <summary>
		/// Finds the field by comparing Name. Text boxes get the text-box state and combo boxes the
		/// various-box state, but operators get the operator state for both kinds. Other senders,
		/// such as the panel or the radio button, cause no request.
		/// </summary>
		private void gotFocus(object sender, EventArgs e)
		{
			if (sender is TextBoxStringField)
			{
				TextBoxStringField textBoxStringField = (TextBoxStringField) sender;

				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					if (textBox_VName.Name.Equals(textBoxStringField.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,textBox_VName);
					}

					if (textBox_IName.Name.Equals(textBoxStringField.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,textBox_IName);
					}
				}
				else
				{
					if (textBox_VName.Name.Equals(textBoxStringField.Name))
					{
						changeMenu(stateList.MenuEditTextBoxSelectState,textBox_VName);
					}

					if (textBox_IName.Name.Equals(textBoxStringField.Name))
					{
						changeMenu(stateList.MenuEditTextBoxSelectState,textBox_IName);
					}
				}
			}

			if (sender is ComboBoxDescriptorField)
			{
				ComboBoxDescriptorField field = (ComboBoxDescriptorField) sender;

				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					if (comboBox_Unit.Name.Equals(field.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,comboBox_Unit);
					}

					if (comboBox_Mode.Name.Equals(field.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,comboBox_Mode);
					}
				}
				else
				{
					if (comboBox_Unit.Name.Equals(field.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState,comboBox_Unit);
					}

					if (comboBox_Mode.Name.Equals(field.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState,comboBox_Mode);
					}
				}

			}

		}

		/// <summary>
		/// Returns any of the four fields to the init state, whatever the account state.
		/// </summary>
		private void lostFocus(object sender , EventArgs e)
		{
			if (sender is TextBoxStringField)
			{
				TextBoxStringField textBoxStringField = (TextBoxStringField) sender;

				if (textBox_VName.Name.Equals(textBoxStringField.Name))
				{
					changeMenu(stateList.MenuEditInitState,textBox_VName);
				}

				if (textBox_IName.Name.Equals(textBoxStringField.Name))
				{
					changeMenu(stateList.MenuEditInitState,textBox_IName);
				}
			}

			if (sender is ComboBoxDescriptorField)
			{
				ComboBoxDescriptorField field = (ComboBoxDescriptorField) sender;

				if (comboBox_Unit.Name.Equals(field.Name))
				{
					changeMenu(stateList.MenuEditInitState,comboBox_Unit);
				}

				if (comboBox_Mode.Name.Equals(field.Name))
				{
					changeMenu(stateList.MenuEditInitState,comboBox_Mode);
				}

			}
		}

		/// <summary>
		/// Repeats the per-field choice for whichever field holds focus when focus enters the
		/// editor. Unlike SetEditMenu, the operator branch here also checks focus.
		/// </summary>
		private void IvtSamplingChannelParamEditor_Enter(object sender, System.EventArgs e)
		{
			if (userAccountState == MenuStateList.UserAccountState.Operator)
			{
				if (comboBox_Unit.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,comboBox_Unit);
				}

				if (textBox_VName.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,textBox_VName);
				}

				if (textBox_IName.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,textBox_IName);
				}

				if (comboBox_Mode.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,comboBox_Mode);
				}
			}
			else
			{
				if (comboBox_Unit.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState,comboBox_Unit);
				}

				if (textBox_VName.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState,textBox_VName);
				}

				if (textBox_IName.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState,textBox_IName);
				}

				if (comboBox_Mode.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState,comboBox_Mode);
				}
			}
		}

		/// <summary>
		/// Resets the focused field, if any, to the init state when focus leaves the editor.
		/// </summary>
		private void IvtSamplingChannelParamEditor_Leave(object sender, System.EventArgs e)
		{
			if (comboBox_Unit.Focused)
			{
				changeMenu(stateList.MenuEditInitState,comboBox_Unit);
			}

			if (textBox_VName.Focused)
			{
				changeMenu(stateList.MenuEditInitState,textBox_VName);
			}

			if (textBox_IName.Focused)
			{
				changeMenu(stateList.MenuEditInitState,textBox_IName);
			}

			if (comboBox_Mode.Focused)
			{
				changeMenu(stateList.MenuEditInitState,comboBox_Mode);
			}
		}

		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		private void changeMenu(int[] list,IEditMenu menu)
		{
			if (editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list , menu);
			}
		}

		#region "Dispose method"

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();

				// The editor disposes the proxy it was given, so callers must not reuse that proxy
				// after disposing the editor.
				if (proxy != null)
		        {
                    proxy.Dispose();
		        }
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
			this.panel = new System.Windows.Forms.Panel();
			this.comboBox_Mode = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.textBox_IName = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.textBox_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.comboBox_Unit = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.radioButton_Selected = new System.Windows.Forms.RadioButton();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.comboBox_Mode);
			this.panel.Controls.Add(this.textBox_IName);
			this.panel.Controls.Add(this.textBox_VName);
			this.panel.Controls.Add(this.comboBox_Unit);
			this.panel.Controls.Add(this.radioButton_Selected);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(488, 36);
			this.panel.TabIndex = 0;
			// 
			// comboBox_Mode
			// 
			this.comboBox_Mode.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Mode.Items = new object[0];
			this.comboBox_Mode.Location = new System.Drawing.Point(385, 1);
			this.comboBox_Mode.Name = "comboBox_Mode";
			this.comboBox_Mode.SelectedIndex = -1;
			this.comboBox_Mode.SelectionLength = 0;
			this.comboBox_Mode.SelectionOnly = false;
			this.comboBox_Mode.SelectionStart = 0;
			this.comboBox_Mode.Size = new System.Drawing.Size(104, 22);
			this.comboBox_Mode.TabIndex = 5;
			this.comboBox_Mode.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// textBox_IName
			// 
			this.textBox_IName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_IName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_IName.Location = new System.Drawing.Point(273, 1);
			this.textBox_IName.Name = "textBox_IName";
			this.textBox_IName.ReadOnly = false;
			this.textBox_IName.Size = new System.Drawing.Size(112, 22);
			this.textBox_IName.TabIndex = 4;
			this.textBox_IName.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// textBox_VName
			// 
			this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_VName.Location = new System.Drawing.Point(161, 1);
			this.textBox_VName.Name = "textBox_VName";
			this.textBox_VName.ReadOnly = false;
			this.textBox_VName.Size = new System.Drawing.Size(112, 22);
			this.textBox_VName.TabIndex = 3;
			this.textBox_VName.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// comboBox_Unit
			// 
			this.comboBox_Unit.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Unit.Items = new object[0];
			this.comboBox_Unit.Location = new System.Drawing.Point(33, 1);
			this.comboBox_Unit.Name = "comboBox_Unit";
			this.comboBox_Unit.SelectedIndex = -1;
			this.comboBox_Unit.SelectionLength = 0;
			this.comboBox_Unit.SelectionOnly = false;
			this.comboBox_Unit.SelectionStart = 0;
			this.comboBox_Unit.Size = new System.Drawing.Size(128, 22);
			this.comboBox_Unit.TabIndex = 2;
			this.comboBox_Unit.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// radioButton_Selected
			// 
			this.radioButton_Selected.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
			this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButton_Selected.Location = new System.Drawing.Point(3, 1);
			this.radioButton_Selected.Name = "radioButton_Selected";
			this.radioButton_Selected.Size = new System.Drawing.Size(24, 22);
			this.radioButton_Selected.TabIndex = 1;
			this.radioButton_Selected.TabStop = true;
			this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
			// 
			// IvtSamplingChannelParamEditor
			// 
			this.Controls.Add(panel);
			this.Name = "IvtSamplingChannelParamEditor";
			this.Size = new System.Drawing.Size(488, 36);
			this.Enter += new System.EventHandler(this.IvtSamplingChannelParamEditor_Enter);
			this.Leave += new System.EventHandler(this.IvtSamplingChannelParamEditor_Leave);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
