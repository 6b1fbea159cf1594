/*
 * Draws one row of switchCount switches into an off-screen bitmap and lets the user click one.
 * Switches are switchSize pixels apart, and with numberDozen a blank slot of the same width
 * follows each twelve; the row number is painted in that slot. Setting Outputs redraws only the
 * switches whose on or off state changed since the previous set. Setting SwitchCount resizes the
 * control, replaces the bitmap and draws every switch off. A click counts only when press and
 * release land on the same port, and then OnItemClicked is called with this editor.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using LRM = Agilent.B1500.Nls.ResourceManager;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for MatrixOperationSwitchEditor.
	/// </summary>
	public class MatrixOperationSwitchEditor : ParamEditor , IMatrixOperationSwitchEditor
	{
		private int switchCount = 48;
		private int switchSize = 32;
		/// <summary>
		/// Only the middle 24 of each 32 pixels react to the mouse: isValidPosition accepts 4 &lt;
		/// pos &lt; 28, applied to Y and to X modulo switchSize.
		/// </summary>
		private int switchSizeValid = 24;
	    private bool numberDozen = true;

		private int[] outputs;
	    private int[] currentOutputs = new int[0];
		private int clickedPort ;
		private System.Drawing.Bitmap bmp;

		private System.Windows.Forms.ImageList imgs;
		private System.ComponentModel.IContainer components;

		public MatrixOperationSwitchEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			setWidth();
			this.Height = switchSize;

			// The bitmap takes the current width. SwitchCount changes the width afterwards and
			// replaces this bitmap with one of the new size.
			this.bmp = new Bitmap(this.Width,this.Height);

			SetStyle(ControlStyles.DoubleBuffer,true);
			SetStyle(ControlStyles.UserPaint,true);
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);
		}

		public void SetItemizer(IItemizer itemizer)
		{
		}

		public void SetMessenger(IMessenger messeger)
		{
		}

		public int[] Outputs
		{
			get { return outputs; }
			set 
			{
				outputs = value;
				updateSwitchImage();
				// currentOutputs changes only after the redraw, because updateSwitchImage compares
				// the new outputs against it.
				currentOutputs = value;
			}
		}

		public int SwitchCount
		{
			get { return switchCount; }
			set 
			{
				switchCount = value;
				setWidth();
				Bitmap oldBmp = bmp;
				bmp = new Bitmap(this.Width,this.Height);
				if (oldBmp != null)
					oldBmp.Dispose();
				initSwitchImage();
			}
		}

		public int ClickedPort
		{
			get { return clickedPort; }
			set { clickedPort = value; }
		}


		private void initSwitchImage()
		{
			// Clearing the drawn state means the next Outputs set draws each listed port on, since
			// every switch is drawn off here.
			currentOutputs = new int[0];
			int index = this.Index;
			if (index < 0)
				return;
			Graphics gr = Graphics.FromImage(bmp);
			for (int i=0;i<switchCount;i++)
			{
				imgs.Draw(gr,getX(i),0,(index%2)*2+1);		// both available , off
			}

			// The change goes into the bitmap for later paints and is also copied to the screen at
			// once.
			Graphics dc = this.CreateGraphics();
			dc.DrawImage(bmp,gr.VisibleClipBounds);
			gr.Dispose();dc.Dispose();
		}

		private void updateSwitchImage()
		{
			int index = this.Index;
			if (index < 0)
				return;
			Graphics gr = Graphics.FromImage(bmp);
			// Even rows use images 0 (on) and 1 (off), odd rows images 2 and 3, so neighbouring
			// rows alternate.
			int i = (index%2)*2;
			ArrayList newOutputs = new ArrayList();
			ArrayList oldOutputs = new ArrayList();
			newOutputs.AddRange( this.outputs );
			oldOutputs.AddRange( this.currentOutputs );
			for (int id=0 ; id<switchCount ; id++)
			{
				// Ports are 1-based, so switch id 0 is port 1; a switch is redrawn only when its
				// membership differs between the old and new lists.
				if ( oldOutputs.Contains(id+1) ^ newOutputs.Contains(id+1) )
				{
					imgs.Draw(gr,getX(id),0,newOutputs.Contains(id+1)?i:i+1);
				}
			}

			Graphics dc = this.CreateGraphics();
			dc.DrawImage(bmp,gr.VisibleClipBounds);
			gr.Dispose();dc.Dispose();
		}

		private void editor_Enter(object sender, System.EventArgs e)
		{
			OnItemClicked( new ParamEditEventArgs( this ) );
		}

		private void editor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics gr = e.Graphics;
			gr.DrawImage(bmp,0,0);
			int index = this.Index;
			if (index < 0)
				return;
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			for (int id=0;id<switchCount;id++)
			{
				// For 48 switches this fires at id 12, 24 and 36; e.g. id 12 has getX 416, so the
				// label rectangle starts at 388, inside the gap slot from 384 to 416, and shows
				// the row number index+1.
				if (numberDozen && id>0 && (id+1)%12 == 1)
				{
					Rectangle rect = new Rectangle(getX(id)-switchSize+4, 8, switchSize-8, 16);
				    gr.DrawString(Convert.ToString(index+1), this.Font, SystemBrushes.ControlText, rect, sf );
				}
			}
		}

		private bool portExist( int num )
		{
			ArrayList sw = new ArrayList();
			sw.AddRange( this.Outputs );
			return sw.Contains( num );
		}


		private int getX(int index)
		{
			// e.g. index 11 gives 352, index 12 gives 384+32 = 416 and index 24 gives 768+64 =
			// 832, each group of twelve shifted one more slot.
			return switchSize*index
				+ ((this.numberDozen && index>=12)? switchSize*(index/12) : 0);
		}

		private void editor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Reset first, so a press with another button or outside a valid switch leaves no port
			// pending.
			ClickedPort = 0;
			if (e.Button == MouseButtons.Left && isValidPosition(e.Y) && isValidPosition(e.X % switchSize))
			{
				int n = portNum(e.X, e.Y); 
				if (1<=n && n<=this.SwitchCount)
				{
				    ClickedPort = n;
				}
			}
		}

		private void editor_MouseEnterLeave(object sender, EventArgs e)
		{
			// Entering or leaving the control clears any pending press.
			ClickedPort = 0;
		}

		private void editor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isValidPosition(e.Y) && isValidPosition(e.X % switchSize))
			{
				int n = portNum(e.X, e.Y);
				if (1<=n && n<=this.SwitchCount && ClickedPort==n)
				{
					ClickedPort=n;

					OnItemClicked( new ParamEditEventArgs(this) );
				}
			}
		}

	    private int portNum(int x, int y)
		{
			// r counts slots including the blank ones; with numberDozen every 13th slot is blank
			// and yields 0, otherwise r - r/13 removes the blanks before it, e.g. x 420 gives r 14
			// and port 13.
			int r = x / switchSize + 1;
			if (!this.numberDozen)
				return r;
			if (r%13==0)
				return 0;
			return r - (numberDozen?r/13:0);
		}

        private bool isValidPosition(int pos) 
		{
			return ( (switchSize - switchSizeValid)/2 < pos && pos < switchSize - (switchSize - switchSizeValid)/2 );
		}	


		private void setWidth() 
		{
			// e.g. 48 switches: 32*48 + 47/12*32 = 1536 + 96 = 1632 pixels; the integer division
			// adds no gap after a final full dozen.
			this.Width = switchSize * switchCount
				        +(this.numberDozen ? (switchCount-1)/12*switchSize : 0) ;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (bmp != null) 
				{
					bmp.Dispose();
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixOperationSwitchEditor));
			this.imgs = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// imgs
			// 
			this.imgs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgs.ImageStream")));
			this.imgs.TransparentColor = System.Drawing.Color.Transparent;
			this.imgs.Images.SetKeyName(0, "");
			this.imgs.Images.SetKeyName(1, "");
			this.imgs.Images.SetKeyName(2, "");
			this.imgs.Images.SetKeyName(3, "");
			// 
			// MatrixOperationSwitchEditor
			// 
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Name = "MatrixOperationSwitchEditor";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.editor_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.editor_MouseDown);
			this.MouseEnter += new System.EventHandler(this.editor_MouseEnterLeave);
			this.MouseLeave += new System.EventHandler(this.editor_MouseEnterLeave);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.editor_MouseUp);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
