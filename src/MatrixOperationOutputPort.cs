/*
 * Shows one numbered output port of the matrix operation view as a narrow column, with a bold
 * number on top and a name label below. The constructor takes a MatrixOperationOutputProxy and
 * derives the displayed number from its zero-based Index. It also binds the name label's
 * coordinator to the proxy's OutputProxy, so the label follows the output name. Clicks on the name
 * label are re-raised as PortName_Click with this control as sender, and the label's custom paint
 * draws its Tag text rotated to read bottom to top. Disposing the control also disposes the proxy
 * it holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class MatrixOperationOutputPort : System.Windows.Forms.UserControl,
		IMatrixOperationOutputPort
    {
        #region Event

        /// <summary>
        /// Backing delegate for PortName_Click: the explicit add and remove accessors combine
        /// handlers into it, and label_PortName_Click invokes it.
        /// </summary>
        private EventHandler portNameClicked;
        public event EventHandler PortName_Click
        {
            add { portNameClicked = (EventHandler)Delegate.Combine(portNameClicked, value); }
            remove { portNameClicked = (EventHandler)Delegate.Remove(portNameClicked, value); }
        }

        #endregion Event

		public MatrixOperationOutputPort(MatrixOperationOutputProxy argProxy)
		{
            InitializeComponent();

            // Assigned through the property so that the setter binds the name label to the proxy's
            // output name; a null argProxy throws NullReferenceException inside that setter.
            Proxy = argProxy;

            // Port numbers shown to the user are one-based, so a proxy with Index 0 displays "1".
            portNo = argProxy.Index + 1;
            label_PortNo.Text = Convert.ToString(portNo);

            label_PortName.PaintLabel += new PaintEventHandler(label_PortName_Paint);
            label_PortName.ClickLabel += new EventHandler(label_PortName_Click);
		}

        private int portNo;

        #region IMatrixOperationOutputPort メンバ

        public System.Windows.Forms.Control Control
        {
            get { return this; }
        }

        public string PortName
        {
            get { return this.label_PortName.Text; }
            set { this.label_PortName.Text = value; }
        }

        public int PortNo
        {
            get { return this.portNo; }
        }

        private MatrixOperationOutputProxy proxy;
        public MatrixOperationOutputProxy Proxy
        {
            get { return proxy; }
            set
            {
                proxy = value;
                label_PortName.Coordinator.Proxy = value.OutputProxy;
            }
        }

        private void label_PortName_Click(object sender, EventArgs e)
        {
            if (portNameClicked != null)
            {
                portNameClicked(this, e);
            }
        }

        private void label_PortName_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Windows.Forms.Label label = (Label)sender;
            Rectangle rect = label.ClientRectangle;

            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // Because the text is drawn rotated, the label's width is the space across the text
            // line; for example, a 24-pixel-wide label and a 14-pixel font give a margin of 5.
            int topMargin = (rect.Width - this.label_PortName.Font.Height) / 2;

            Rectangle labelRect
                = new System.Drawing.Rectangle(rect.X, rect.Y + topMargin,
                    rect.Height, this.label_PortName.Font.Height);
            // Moving the origin to the bottom-left corner and then rotating by -90 degrees makes
            // the text run upward, with the rectangle's width spanning the label's height.
            g.TranslateTransform(0, rect.Height);
            g.RotateTransform(-90);
            // Draws the label's Tag value rather than its Text; a Tag that is not a string throws
            // InvalidCastException here.
            g.DrawString((string)label.Tag, this.label_PortName.Font,
                System.Drawing.SystemBrushes.ControlText, labelRect, format);
        }

        #endregion IMatrixOperationOutputPort メンバ

		#region クリーンアップ

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The control owns its proxy, so disposing the port also disposes the proxy.
				if (proxy != null)
				{
					proxy.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Label label_PortNo;
		private MatrixOperationLabel label_PortName;

		#region Windows フォーム デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.panel = new System.Windows.Forms.Panel();
            this.label_PortName = new MatrixOperationLabel();
            this.label_PortNo = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.label_PortName);
            this.panel.Controls.Add(this.label_PortNo);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(32, 120);
            this.panel.TabIndex = 2;
            // 
            // label_PortName
            // 
            this.label_PortName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_PortName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_PortName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label_PortName.Location = new System.Drawing.Point(4, 24);
            this.label_PortName.Name = "label_PortName";
            this.label_PortName.Size = new System.Drawing.Size(24, 94);
            this.label_PortName.TabIndex = 1;
            this.label_PortName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PortNo
            // 
            this.label_PortNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label_PortNo.Location = new System.Drawing.Point(0, 0);
            this.label_PortNo.Name = "label_PortNo";
            this.label_PortNo.Size = new System.Drawing.Size(32, 24);
            this.label_PortNo.TabIndex = 4;
            this.label_PortNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MatrixOperationOutputPort
            // 
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MatrixOperationOutputPort";
            this.Size = new System.Drawing.Size(32, 120);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
