/*
 * Hosts three buttons, Open All, Apply Switch Setup and Read Switch Setup, which raise the
 * DisconnectAll, SetMatrix and UpdateMatrix events. Each click handler calls its event's delegate
 * synchronously. When the subscribers return, it flushes the input and paint messages that piled
 * up while they ran. The events keep their delegates in protected fields that start as a no-op, so
 * subscribers are added alongside that no-op rather than replacing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class MatrixOperationControlUI : System.Windows.Forms.UserControl, IMatrixOperationControlUI {
		private const int WM_PAINT = 15;
		/// <summary>
		/// Field order and int sizes follow the Win32 MSG record, because the struct is passed by
		/// ref to the user32 PeekMessage and DispatchMessage calls below; reordering the fields
		/// changes what those calls read and write.
		/// </summary>
		private struct MSG {
			public int HWnd;
			public int Msg;
			public int WParam;
			public int LParam;
			public int Time;
			public POINTAPI Pt;
		}
		
		private struct POINTAPI {
			public int x;
			public int y;
		}
		private enum PeekMsgOption : int {
			PM_NOREMOVE = 0,
			PM_REMOVE = 1,
			PM_QS_INPUT = 0x04070000,
			PM_QS_PAINT = 0x00200000,
		}

		#region Event Descriptions

		/// <summary>
		/// The constructor sets each of these backing fields to Fallback, so the click handlers can
		/// invoke them without a null check even when nobody has subscribed.
		/// </summary>
		protected EventHandler onSetMatrix;
		public event EventHandler SetMatrix {
			add { onSetMatrix += value; }
			remove { onSetMatrix -= value; }
		}

		protected EventHandler onUpdateMatrix;
		public event EventHandler UpdateMatrix {
			add { onUpdateMatrix += value; }
			remove { onUpdateMatrix -= value; }
		}

		protected EventHandler onDisconnectAll;
		public event EventHandler DisconnectAll {
			add { onDisconnectAll += value; }
			remove { onDisconnectAll -= value; }
		}

		#endregion

		private System.Windows.Forms.Button buttonSet;
		private System.Windows.Forms.Button buttonUpdate;
		private System.Windows.Forms.Button buttonDisconnectAll;
		private System.Windows.Forms.Panel panel;
		private System.ComponentModel.Container components = null;

		[DllImport("user32.dll", SetLastError=true)]
		private static extern bool PeekMessage(ref MSG lpMsg,
		                                       int hwnd,
		                                       int wMsgFilterMin,
		                                       int wMsgFilterMax,
		                                       PeekMsgOption wRemoveMsg);

		[DllImport("user32.dll", SetLastError=true)]
		private static extern int DispatchMessage(ref MSG lpMsg);

		public MatrixOperationControlUI() {
			InitializeComponent();
			onSetMatrix = new EventHandler(Fallback);
			onUpdateMatrix = new EventHandler(Fallback);
			onDisconnectAll = new EventHandler(Fallback);
		}

		/// <summary>
		/// The sender passed on is this control rather than the button, so subscribers see the same
		/// sender for all three events.
		/// </summary>
		private void buttonSet_Click(object sender, EventArgs e) {
			onSetMatrix(this, e);
			removalWindowsMessage();
		}
		private void buttonUpdate_Click(object sender, EventArgs e) {
			onUpdateMatrix(this, e);
			removalWindowsMessage();
		}
		private void buttonDisconnectAll_Click(object sender, EventArgs e) {
			onDisconnectAll(this, e);
			removalWindowsMessage();
		}

		/// <summary>
		/// Drains the pending input and paint messages in the thread's queue after a button handler
		/// returns, dispatching only WM_PAINT. Clicks and key presses queued while the operation ran
		/// are discarded, so they never fire a second operation; posted messages stay queued.
		/// </summary>
		private void removalWindowsMessage() {
			MSG lpMsg = new MSG();
			// Window handle 0 with filter range 0..0 matches all windows of this thread, the PM_QS
			// flags limit it to input and paint messages, and PM_REMOVE takes each one off the queue.
			try {
				while (PeekMessage(ref lpMsg, 0, 0, 0, PeekMsgOption.PM_REMOVE | PeekMsgOption.PM_QS_INPUT | PeekMsgOption.PM_QS_PAINT)) {
					int msg = lpMsg.Msg;
					if (msg == WM_PAINT) {
						DispatchMessage(ref lpMsg);
					}
				}
			} catch (EntryPointNotFoundException) {
				// No user32 message queue (Mono outside Windows): there is nothing to drain.
			} catch (DllNotFoundException) {
			}
		}

		#region Utility

		private static void Fallback(object sender, EventArgs args) {}

		#endregion

		#region Implementation of IMatrixOperationControlUI

		/// <summary>
		/// Explicit implementation that forwards to Control.Enabled; disabling through the
		/// interface therefore greys out all three child buttons.
		/// </summary>
		bool IMatrixOperationControlUI.Enabled {
			get { return Enabled; }
			set { Enabled = value; }
		}

		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// The buttons are stacked in a 152x120 panel: Open All at y 0, Apply at y 40 and Read at y
		/// 80. Each is 40 high and anchored left and right, so it stretches with the panel's width.
		/// </summary>
		private void InitializeComponent() {
			this.buttonSet = new System.Windows.Forms.Button();
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.buttonDisconnectAll = new System.Windows.Forms.Button();
			this.panel = new System.Windows.Forms.Panel();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonSet
			// 
			this.buttonSet.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.buttonSet.Location = new System.Drawing.Point(0, 40);
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Size = new System.Drawing.Size(152, 40);
			this.buttonSet.TabIndex = 2;
			this.buttonSet.Text = "Apply Switch Setup";
			this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpdate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.buttonUpdate.Location = new System.Drawing.Point(0, 80);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(152, 40);
			this.buttonUpdate.TabIndex = 3;
			this.buttonUpdate.Text = "Read Switch Setup";
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// buttonDisconnectAll
			// 
			this.buttonDisconnectAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDisconnectAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.buttonDisconnectAll.Location = new System.Drawing.Point(0, 0);
			this.buttonDisconnectAll.Name = "buttonDisconnectAll";
			this.buttonDisconnectAll.Size = new System.Drawing.Size(152, 40);
			this.buttonDisconnectAll.TabIndex = 1;
			this.buttonDisconnectAll.Text = "Open All";
			this.buttonDisconnectAll.Click += new System.EventHandler(this.buttonDisconnectAll_Click);
			// 
			// panel
			//   
			this.panel.Controls.Add(this.buttonSet);
			this.panel.Controls.Add(this.buttonUpdate);
			this.panel.Controls.Add(this.buttonDisconnectAll);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(152, 120);
			this.panel.TabIndex = 3;
			// 
			// MatrixOperationControlUI
			//   
			this.Controls.Add(this.panel);
			this.Name = "MatrixOperationControlUI";
			this.Size = new System.Drawing.Size(152, 120);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
