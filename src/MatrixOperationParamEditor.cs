/*
 * Shows one input row of the matrix operation view: an input name label, a terminal label and a
 * three-state check box for all outputs. Assigning a MatrixOperationParamProxy binds the two
 * labels' coordinators to its InputProxy and LabelProxy. Both labels draw their Tag text through
 * label_Paint. Clicking the check box raises Check_All with this editor as Target, while focusing
 * it raises the base ItemClicked. Disposing the editor also disposes its proxy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class MatrixOperationParamEditor : ParamEditor,
		IMatrixOperationParamEditor, IMatrixOperationParamEditorManip
    {
        #region Event

        /// <summary>
        /// Backing delegate for Check_All: the explicit accessors combine and remove handlers, and
        /// checkBox_All_Click invokes it.
        /// </summary>
        private ParamEditEventHandler checkAllClicked;
        public event ParamEditEventHandler Check_All
        {
            add { checkAllClicked = (ParamEditEventHandler)Delegate.Combine(checkAllClicked, value); }
            remove { checkAllClicked = (ParamEditEventHandler)Delegate.Remove(checkAllClicked, value); }
        }

        #endregion Event

		public MatrixOperationParamEditor()
		{
            InitializeComponent();

            // Both labels share one paint handler, which takes the label to draw from sender.
            label_Input.PaintLabel += new PaintEventHandler(label_Paint);
            label_Terminal.PaintLabel += new PaintEventHandler(label_Paint);
        }


        public MatrixOperationParamEditor(MatrixOperationParamProxy argProxy)
            : this()
        {
            // Set through the property so the labels are bound at once; a null proxy throws
            // NullReferenceException in the setter.
            Proxy = argProxy;
        }

        #region ParamEdit メンバ

        public string Input
        {
            get { return this.label_Input.Text; }
            set { this.label_Input.Text = value; }
        }

        public string Terminal
        {
            get { return this.label_Terminal.Text; }
            set { this.label_Terminal.Text = value; }
        }

        /// <summary>
        /// Read by the controller after a click to choose between CloseAll and OpenAll, then
        /// written back from the actual switch state.
        /// </summary>
        public CheckState CheckAll
        {
            get { return this.checkBox_All.CheckState; }
            set { this.checkBox_All.CheckState = value; }
        }

        private MatrixOperationParamProxy proxy;
        public MatrixOperationParamProxy Proxy
        {
            get {return proxy;}
            set
            {
                proxy = value;
                label_Input.Coordinator.Proxy = value.InputProxy;
                label_Terminal.Coordinator.Proxy = value.LabelProxy;
            }
        }

        public FieldLocations FieldLocations
        {
            get
            {
                // A new FieldLocations is built on every read, listing the input label, the
                // terminal label and the check box in that order.
                return new FieldLocations(
                    label_Input,
                    label_Terminal,
                    this.checkBox_All);
            }
        }

        #endregion ParamEdit メンバ

        #region IItemizing メンバ

        public void SetItemizer(IItemizer itemizer)
        {
        }

        #endregion IItemizing メンバ

        #region IMessaging メンバ

        public void SetMessenger(IMessenger messenger)
        {
        }

        #endregion IMessaging メンバ

        #region EventHandler

        private void editor_Enter(object sender, EventArgs e)
        {
            // Entering the check box raises the base ItemClicked for this editor, so focus landing
            // there counts as a click on the row.
            base.OnItemClicked(new ParamEditEventArgs(this));
        }

        private void checkBox_All_Click(object sender, EventArgs e)
        {
            if (checkAllClicked != null)
            {
                // sender is the check box itself, so handlers find the editor through e.Target, as
                // the controller does with IndexOf.
                checkAllClicked(sender,
                   new ParamEditEventArgs(this));
            }
        }

        private void label_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Any sender that is not a Label is ignored, so the cast below cannot fail.
            if (sender is Label)
            {
                Label label = (Label)sender;
                Graphics g = e.Graphics;

                StringFormat format = new StringFormat();
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;

                Rectangle rect = label.ClientRectangle;

                // Centers one text line vertically; for example, a 24-pixel label with a 14-pixel
                // font gets topMargin 5 and a drawing rectangle 14 pixels high starting 5 pixels
                // down.
                int topMargin = (rect.Height - label.Font.Height) / 2;

                rect.Y += topMargin;
                rect.Height = label.Font.Height;

                // Draws Tag rather than Text, left-aligned and trimmed with an ellipsis when too
                // long; a Tag that is not a string throws InvalidCastException.
                g.DrawString((string)label.Tag, label.Font, System.Drawing.SystemBrushes.ControlText, rect, format);
            }
        }

        #endregion EventHandler

		#region クリーンアップ

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
                // The editor owns its proxy, so disposing the row disposes the proxy too.
                if (proxy != null)
                {
                    proxy.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.CheckBox checkBox_All;
		private MatrixOperationLabel label_Input;
		private MatrixOperationLabel label_Terminal;

		#region Windows フォーム デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.panel = new System.Windows.Forms.Panel();
            this.label_Terminal = new MatrixOperationLabel();
            this.label_Input = new MatrixOperationLabel();
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.label_Terminal);
            this.panel.Controls.Add(this.label_Input);
            this.panel.Controls.Add(this.checkBox_All);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(232, 32);
            this.panel.TabIndex = 0;
            // 
            // label_Terminal
            // 
            this.label_Terminal.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Terminal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Terminal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label_Terminal.Location = new System.Drawing.Point(136, 4);
            this.label_Terminal.Name = "label_Terminal";
            this.label_Terminal.Size = new System.Drawing.Size(64, 24);
            this.label_Terminal.TabIndex = 2;
            this.label_Terminal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Input
            // 
            this.label_Input.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Input.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label_Input.Location = new System.Drawing.Point(8, 4);
            this.label_Input.Name = "label_Input";
            this.label_Input.Size = new System.Drawing.Size(120, 24);
            this.label_Input.TabIndex = 1;
            this.label_Input.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_All
            // 
            this.checkBox_All.Location = new System.Drawing.Point(208, 7);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(18, 18);
            this.checkBox_All.TabIndex = 3;
            this.checkBox_All.TabStop = false;
            this.checkBox_All.ThreeState = true;
            this.checkBox_All.Click += new System.EventHandler(this.checkBox_All_Click);
            this.checkBox_All.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // MatrixOperationParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "MatrixOperationParamEditor";
            this.Size = new System.Drawing.Size(232, 32);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
