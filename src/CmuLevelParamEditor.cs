/*
 * One editor row with a read-only unit field and editable AC level and DC bias fields side by
 * side. Setting Proxy binds each field's coordinator to the matching sub-proxy of a
 * CmuLevelParamProxy, so the fields read and write the monitor script through it. SetItemizer and
 * SetMessenger apply the same object to all three coordinators.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for CmuLevelParamEditor.
	/// </summary>
	public class CmuLevelParamEditor : ParamEditor, ICmuLevelParamEditor
	{
		#region Components
		private System.ComponentModel.IContainer components = null;

		private GuiModels.TextBoxDescriptorField textBox_Unit;
		private GuiModels.TextBoxStringField textBox_ACLevel;
		private GuiModels.TextBoxStringField textBox_DCBias;

		private Panel panel;
		#endregion

		#region Methods

		private CmuLevelParamProxy proxy;

		public CmuLevelParamEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only stores the proxy; the fields are not bound until the Proxy setter runs, which the
		/// editor collection does right after construction.
		/// </summary>
		public CmuLevelParamEditor(CmuLevelParamProxy argProxy)
			:
			this()
		{
			proxy = argProxy;

			DisableInvalidFields();
		}

		#region ICmuLevelParamEditor

		/// <summary>
		/// These read and write the text boxes directly, not the values held by the bound proxies.
		/// </summary>
		public string Unit { get { return textBox_Unit.Text; } }

    public string ACLevel { get { return textBox_ACLevel.Text; } set { textBox_ACLevel.Text = value; } }

		public string DCBias { get { return textBox_DCBias.Text; } set { textBox_DCBias.Text = value; } }

    public CmuLevelParamProxy Proxy
    {
      get
      {
        return proxy;
      }

      // value must not be null, because its sub-proxies are read at once. A given
      // CmuLevelParamProxy hands out cached sub-proxies, so binding to the same one again reuses
      // them.
      set
      {
        proxy = value;

        textBox_Unit.Coordinator.Proxy = value.UnitProxy;

        textBox_ACLevel.Coordinator.Proxy = value.ACMonitorProxy;

        textBox_DCBias.Coordinator.Proxy = value.DCMonitorProxy;

        DisableInvalidFields();
      }
    }

		#endregion




		#region IItemizing

		public void SetItemizer(IItemizer itemizer)
		{
			textBox_Unit.Coordinator.Itemizer = itemizer;

			textBox_ACLevel.Coordinator.Itemizer = itemizer;

			textBox_DCBias.Coordinator.Itemizer = itemizer;
		}

		#endregion

		#region IMessaging

		public void SetMessenger(IMessenger messenger)
		{
			textBox_Unit.Coordinator.Messenger = messenger;

			textBox_ACLevel.Coordinator.Messenger = messenger;

			textBox_DCBias.Coordinator.Messenger = messenger;
		}

		#endregion

		private void DisableInvalidFields()
		{
		}

		#region IDisposable

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
		#endregion

		#endregion

		#region Component Designer Generated Code

		private void InitializeComponent()
		{
			this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
			this.textBox_ACLevel = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.textBox_DCBias = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.panel = new System.Windows.Forms.Panel();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox_Unit
			// 
			this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Unit.Location = new System.Drawing.Point(0, 0);
			this.textBox_Unit.Name = "textBox_Unit";
			this.textBox_Unit.ReadOnly = true;
			this.textBox_Unit.Size = new System.Drawing.Size(120, 24);
			this.textBox_Unit.TabIndex = 1;
			this.textBox_Unit.TabStop = false;
			// 
			// textBox_ACLevel
			// 
			this.textBox_ACLevel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_ACLevel.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_ACLevel.Location = new System.Drawing.Point(152, 0);
			this.textBox_ACLevel.Name = "textBox_ACLevel";
			this.textBox_ACLevel.ReadOnly = false;
			this.textBox_ACLevel.Size = new System.Drawing.Size(120, 24);
			this.textBox_ACLevel.TabIndex = 2;
			// 
			// textBox_DCBias
			// 
			this.textBox_DCBias.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_DCBias.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_DCBias.Location = new System.Drawing.Point(336, 0);
			this.textBox_DCBias.Name = "textBox_DCBias";
			this.textBox_DCBias.ReadOnly = false;
			this.textBox_DCBias.Size = new System.Drawing.Size(120, 24);
			this.textBox_DCBias.TabIndex = 3;
			// 
			// panel
			// 
			this.panel.Controls.Add(this.textBox_Unit);
			this.panel.Controls.Add(this.textBox_ACLevel);
			this.panel.Controls.Add(this.textBox_DCBias);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(456, 24);
			this.panel.TabIndex = 4;
			// 
			// CmuLevelParamEditor
			// 
			this.Controls.Add(this.panel);
			this.Name = "CmuLevelParamEditor";
			this.Size = new System.Drawing.Size(456, 24);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
