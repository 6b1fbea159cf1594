/*
 * A WinForms control that shows preset group names in a list box, next to Add, Rename, Duplicate
 * and Delete buttons. Button clicks and the Delete key are raised as events that carry no data. A
 * listener finds the target group by calling GetSelectedIndex. Refresh replaces the names and
 * recomputes which buttons are enabled. When called off the UI thread, it moves itself onto that
 * thread first.
 */
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {

    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    
    public class MatrixOperationListSetOperationUI : UserControl, IMatrixOperationListSetOperationUI {

        /// <summary>
        /// Matches Refresh so the call can be marshalled through Control.Invoke.
        /// </summary>
        private delegate void SetItemsMethod( string[] items );

        public MatrixOperationListSetOperationUI() {

            InitializeComponent();
			
			// Starting with Fallback lets the click handlers call Invoke with no null check.
			addClicked = new EventHandler(Fallback);
			renameClicked = new EventHandler(Fallback);
			duplicateClicked = new EventHandler(Fallback);
			deleteClicked = new EventHandler(Fallback);
        }

        public event EventHandler AddClicked {
            add    { addClicked += value; }
            remove { addClicked -= value; }
        }
        public event EventHandler RenameClicked {
            add    { renameClicked += value; }
            remove { renameClicked -= value; }
        }
        public event EventHandler DuplicateClicked {
            add    { duplicateClicked += value; }
            remove { duplicateClicked -= value; }
        }
        public event EventHandler DeleteClicked {
            add    { deleteClicked += value; }
            remove { deleteClicked -= value; }
        }

		public void Refresh( string[] items ) {
		    if ( !this.InvokeRequired ) {
			    SetGroupItems( items );
			    UpdateButtonsEnabled();
		    }
		    else {
			    // The string array is wrapped as one element. Otherwise Invoke's params object[]
			    // would take the names themselves as separate arguments.
			    object[] args = new object[] {
				    items
			    };
			    // Invoke blocks until Refresh has run again on the UI thread.
			    this.Invoke( new SetItemsMethod( Refresh ), args );
		    }
		}
        public int GetSelectedIndex() {
            return presetGroupListBox.SelectedIndex;
        }

		private void SetGroupItems( string[] items ) {
			// Clearing also drops the selection. After a refresh, Rename, Duplicate and Delete
			// stay disabled until the user selects a group.
			presetGroupListBox.Items.Clear();
			for ( int i = 0; i < items.Length; i++ ) {
				presetGroupListBox.Items.Add( items[i] );
			}
		}
        private void UpdateButtonsEnabled() {
            int count = presetGroupListBox.SelectedItems.Count;
            // Rename and Duplicate need a selected group. Delete also needs at least one group to
            // remain. With 3 groups and 1 selected, Delete is enabled. With 1 group selected out
            // of 1, it is disabled, so the last group cannot be deleted from here.
            renameButton.Enabled = duplicateButton.Enabled = ( 0 < count );
            deleteButton.Enabled = ( 0 < count && count < presetGroupListBox.Items.Count );
        }
        private void AddButton_Click(object sender, EventArgs e) {
            this.addClicked.Invoke(this, EventArgs.Empty );
        }
        private void renameButton_Click(object sender, EventArgs e) {
            renameClicked.Invoke( this, EventArgs.Empty );
        }
        private void duplicateButton_Click(object sender, EventArgs e) {
            duplicateClicked.Invoke( this, EventArgs.Empty );
        }
        private void deleteButton_Click(object sender, EventArgs e) {
            Cursor current = Cursor.Current;
            // The wait cursor covers the listener's work and is restored in finally, even if that
            // work throws.
            Cursor.Current = Cursors.WaitCursor;
            try {
                deleteClicked.Invoke( this, EventArgs.Empty );
            }
            finally {
                Cursor.Current = current;
            }
        }
		private void presetGroupListBox_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateButtonsEnabled();
        }
		private void presetGroupListBox_KeyDown(object sender, KeyEventArgs e) {
			// The Delete key follows the same rule as the Delete button, because it checks whether
			// that button is enabled.
			if ( deleteButton.Enabled && e.KeyCode == Keys.Delete && 0 < presetGroupListBox.SelectedItems.Count ) {
				Cursor current = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				try {
					deleteClicked.Invoke( this, EventArgs.Empty );
				}
				finally {
					Cursor.Current = current;
				}
			}
		}

        private static void Fallback ( object sender, EventArgs args ) {			
        }		

        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Layout: the buttons sit in one column anchored top-right, the list box stretches with
        /// the control, and only Add starts enabled.
        /// </summary>
        private void InitializeComponent() {
            this.presetGroupBox = new GroupBox();
			this.duplicateButton = new Button();
			this.AddButton = new Button();
			this.renameButton = new Button();
			this.deleteButton = new Button();
			this.presetGroupListBox = new ListBox();
			this.presetGroupBox.SuspendLayout();
            this.SuspendLayout();
			this.presetGroupBox.Controls.Add(duplicateButton);
			this.presetGroupBox.Controls.Add(AddButton);
			this.presetGroupBox.Controls.Add(renameButton);
			this.presetGroupBox.Controls.Add(deleteButton);
			this.presetGroupBox.Controls.Add(presetGroupListBox);
			this.presetGroupBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.presetGroupBox.Location = new Point(0, 0);
			this.presetGroupBox.Name = "presetGroupBox";
			this.presetGroupBox.Size = new Size(355, 216);
			this.presetGroupBox.TabIndex = 0;
			this.presetGroupBox.TabStop = false;
			this.presetGroupBox.Text = "Preset Group List";
			this.duplicateButton.Anchor = (( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) ) ));
			this.duplicateButton.Enabled = false;
			this.duplicateButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.duplicateButton.Location = new Point(251, 83);
			this.duplicateButton.Name = "duplicateButton";
			this.duplicateButton.Size = new Size(86, 24);
			this.duplicateButton.TabIndex = 4;
			this.duplicateButton.Text = "Duplicate";
			this.duplicateButton.Click += new EventHandler(this.duplicateButton_Click);
			this.AddButton.Anchor = (( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) ) ));
			this.AddButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AddButton.Location = new Point(251, 23);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new Size(86, 24);
			this.AddButton.TabIndex = 2;
			this.AddButton.Text = "Add";
			this.AddButton.Click += new EventHandler(this.AddButton_Click);
			this.renameButton.Anchor = (( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) ) ));
			this.renameButton.Enabled = false;
			this.renameButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.renameButton.Location = new Point(251, 53);
			this.renameButton.Name = "renameButton";
			this.renameButton.Size = new Size(86, 24);
			this.renameButton.TabIndex = 3;
			this.renameButton.Text = "Rename";
			this.renameButton.Click += new EventHandler(this.renameButton_Click);
			this.deleteButton.Anchor = (( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) ) ));
			this.deleteButton.Enabled = false;
			this.deleteButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.deleteButton.Location = new Point(251, 113);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new Size(86, 24);
			this.deleteButton.TabIndex = 5;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
			this.presetGroupListBox.Anchor = (( (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right) ) ));
			this.presetGroupListBox.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.presetGroupListBox.ItemHeight = 18;
			this.presetGroupListBox.Location = new Point(10, 23);
			this.presetGroupListBox.Name = "presetGroupListBox";
			this.presetGroupListBox.Size = new Size(235, 184);
			this.presetGroupListBox.TabIndex = 1;
			this.presetGroupListBox.SelectedIndexChanged += new EventHandler(this.presetGroupListBox_SelectedIndexChanged);
			this.presetGroupListBox.KeyDown += new KeyEventHandler(this.presetGroupListBox_KeyDown);
			this.Controls.Add(this.presetGroupBox);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Name = "MatrixOperationListSetOperationUI";
			this.Size = new Size(355, 216);
			this.presetGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Implemented explicitly so the interface reaches Control.PointToScreen without clashing
		/// with it.
		/// </summary>
		Point IMatrixOperationListSetOperationUI.PointToScreen( Point point ) {
			return this.PointToScreen( point );
		}

		private EventHandler addClicked;
		private EventHandler renameClicked;
		private EventHandler duplicateClicked;
		private EventHandler deleteClicked;
		private Container components;
		private GroupBox presetGroupBox;
		private ListBox presetGroupListBox;
		private Button duplicateButton;
		private Button AddButton;
		private Button renameButton;
		private Button deleteButton;
	}
}
