/*
 * Shows a scrolling collection of VAR1 list-sweep row editors under a row of column headers (Unit,
 * Sources, Compliance, Pwr Comp). When an editor is added, the "no item" label is taken out and
 * the headers are lined up with the first editor's fields, and the same alignment runs again
 * whenever the collection is resized. When the last editor is removed, the "no item" label is put
 * back on top. The power-compliance flag set through PwrCompEnabled is stored and handed to the
 * first editor during that alignment. Edit-menu requests from the collection are passed on to this
 * pane's subscribers.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Agilent.B1500.Nls;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Applications;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
    using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

    /// <summary>
    /// 	The SetupEditor of LIST SWEEP VAR1.
    /// </summary>
    public class IvListSweepVar1SetupUI : TitledParamCollectionEditPane, 
        IIvListSweepVar1SetupUI, IIvListSweepVar1CollectionSetupUI, IParamsEditCoordinatorUI
    {
        #region private fields
        /// <summary>
        /// Header labels whose Left is recomputed from the first editor's field positions, so they
        /// stay above the matching columns.
        /// </summary>
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.Label label_Sources;
        private System.Windows.Forms.Label label_Compliance;
        private System.Windows.Forms.Label label_PwrComp;
        /// <summary>
        /// Placeholder text shown only while the collection holds no editors; it is added to and
        /// removed from basepanel rather than hidden.
        /// </summary>
        private System.Windows.Forms.Label label_NoEntry;
        /// <summary>
        /// 	The point list editors.
        /// </summary>
        private IvListSweepVar1ParamEditorCollection editors;
        /// <summary>
        /// Backing delegate for EditMenuChangeRequest; it is null while nobody has subscribed.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private MenuStateList.UserAccountState userAccountState;
            // The state of the user account.
        private bool bPowerCompEnabled = true; 
            // Whether the power compliance group can be enabled.

        // The Designer-supported variables.
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        ///	Constructor for IvListSweepVar1SetupUI.  
        /// </summary>
        public IvListSweepVar1SetupUI()
        {
            //
            // Initialize the UI part.
            //
            InitializeComponent();

            //
            // Set up the events of the decendant UI's.
            //
            this.editors.ControlAdded += 
                new ControlEventHandler(editors_ControlAdded);
            // Restores the placeholder label once removals empty the collection.
            this.editors.ControlRemoved +=
                new ControlEventHandler(editors_ControlRemoved);
            // Lets menu requests raised by any row editor reach subscribers of this pane.
            this.editors.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(
                this.editors_EditMenuChangeRequest);
        }
        #endregion

        #region Event handler for TextBox
        /// <summary>
        /// 	When a child is added (insertion not included), 
        /// the labels need to be relocated.
        /// </summary>
        /// <param name="sender"> The sender object. </param>
        /// <param name="args"> The event arguments. </param>
        private void editors_ControlAdded(object sender,
            ControlEventArgs args)
        {
            // Only row editors count; other controls added to the collection leave the placeholder
            // and headers alone.
            if (args.Control is IvListSweepVar1ParamEditor)
            {
                this.basepanel.Controls.Remove(this.label_NoEntry);
                AdjustLocationOfLabels();
            }
        }

        /// <summary>
        /// 	When removal has happened (deletion and moving not included).
        /// </summary>
        /// <param name="sender"> The sender object. </param>
        /// <param name="args"> The event arguments. </param>
        private void editors_ControlRemoved(object sender,
            ControlEventArgs args)
        {
            if (this.editors.Count == 0)
            {
                this.basepanel.Controls.Add(this.label_NoEntry);
                // Index 0 brings the label to the front of the z-order, so it draws over the empty
                // editor area.
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry,0);
            }
        }

        /// <summary>
        ///	 Event handler for the resize of the editors. 
        /// </summary>
        /// <param name="sender"> The sender object. </param>
        /// <param name="e"> The event arguments. </param>
        private void editors_Resize(object sender, EventArgs e)
        {
            // Resizing can move the editors' fields, so the headers are aligned again.
            AdjustLocationOfLabels();
        }

        // try to get the location of the labels.
        private void AdjustLocationOfLabels()
        {
            // With no editors there is no first row to measure, and the headers keep their last
            // position.
            if (this.editors.Count != 0)
            {
                // Only the first editor receives the flag here, and only when this method runs
                // after an add or a resize.
                this.editors[0].PwrCompEnabled = this.bPowerCompEnabled;
                // Header X is the collection's X offset plus the field's X inside the row editor:
                // for example, editors at X=3 with a unit field at X=10 puts label_Unit at
                // Left=13.
                this.label_Unit.Left = editors.Location.X + 
                    editors[0].UnitLocation.X;
                this.label_Sources.Left = editors.Location.X +
                    editors[0].SourcesLocation.X;
                this.label_Compliance.Left = editors.Location.X + 
                    editors[0].ComplianceLocation.X;
                this.label_PwrComp.Left = editors.Location.X + 
                    editors[0].PowerComplianceLocation.X;
            }
        }

        /// <summary>
        /// Propagate the edit menu change request.
        /// </summary>
        /// <param name="list">Location of the menu.</param>
        /// <param name="menu">The edit menu.</param>
        private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // With no subscribers, the request is dropped instead of calling a null delegate.
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list,menu);
            }
        }
        #endregion

        #region IIvListSweepSetupSetupUI members
        /// <summary>
        /// See <see cref="IIvListSweepVar1SetupUI.Var1CollectionSetupUI"/>.
        /// </summary>
        public IIvListSweepVar1CollectionSetupUI Var1CollectionSetupUI
        {
            get
            {
                // The pane also implements the collection interface, so it hands itself out as its
                // own collection UI.
                return this;
            }
        }

        /// <summary>
        /// See <see cref="IIvListSweepVar1SetupUI.Editors"/>.
        /// </summary>
        public IIvListSweepVar1ParamEditorCollection Editors
        {
            get
            {
                return this.editors;
            }
        }

        #endregion

        #region 
        /// <summary>
        /// set property of power compliance's enable
        /// </summary>
        public bool PwrCompEnabled
        {
            set
            {
                // The flag is stored for the next header alignment and is not pushed to any editor
                // at this point.
                this.bPowerCompEnabled = value;
                // The header is dimmed together with the power-compliance column.
                this.label_PwrComp.Enabled = this.bPowerCompEnabled;
            }
        }
        #endregion

        #region IParamCollectionEditor members
        /// <summary>
        /// See <see cref="IIvListSweepVar1SetupUI.EditMenuChangeRequest"/>.  
        /// </summary>
        public event EditMenuChangeRequestEventHandler 
            EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }
        
        #endregion
        #region IParamsEditCoordinatorUI members
        /// <summary>
        /// See <see cref="IParamsEditCoordinatorUI.SetEditMenu"/>.
        /// </summary>
        /// <param name="userState">User account state.</param>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // The state is always recorded, even when it is not forwarded.
            this.userAccountState = userState;

            // The editors get the menu state only once someone listens for menu requests.
            if (this.editMenuChangeRequest != null)
            {
                this.editors.SetEditMenu (this.userAccountState);
            }
        }
        #endregion

        #region IIvListSweepVar1SetupUI new members
        /// <summary>
        /// Maps the interface's Enabled onto the control's own Enabled property.
        /// </summary>
        bool IIvListSweepVar1SetupUI.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        /// <summary>
        /// Maps the interface's Visible onto the control's own Visible property.
        /// </summary>
        bool IIvListSweepVar1SetupUI.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// 	Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///	<list type="bullet">
        ///		<item><description>
        ///			true: Managed and unmanaged resources are disposed. 
        ///			</description></item>
        ///		<item><description>
        ///			false:Only unmanaged resources are disposed. 
        ///			</description></item>
        ///	</list>
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The designer container can stay null when no designer components were created.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Runs after the container is disposed so the base pane can release its own controls.
            base.Dispose(disposing);
        }
        #endregion
        

        #region Designer-created code
        
		#region auto generated code

        /// <summary>
        /// Contorol layout.
        /// </summary>
		private void InitializeComponent()
		{
			this.label_Unit = new System.Windows.Forms.Label();
			this.label_Sources = new System.Windows.Forms.Label();
			this.label_Compliance = new System.Windows.Forms.Label();
			this.label_PwrComp = new System.Windows.Forms.Label();
			this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.IvListSweepVar1ParamEditorCollection();
			this.label_NoEntry = new System.Windows.Forms.Label();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(430, 23);
			this.label_Caption.Text = "VAR1 (Primary)";
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(352, 112);
			this.button_Add.TabIndex = 14;
			this.button_Add.Visible = false;
			// 
			// button_Delete
			// 
			this.button_Delete.Location = new System.Drawing.Point(424, 112);
			this.button_Delete.TabIndex = 15;
			this.button_Delete.Visible = false;
			// 
			// button_Up
			// 
			this.button_Up.Location = new System.Drawing.Point(496, 112);
			this.button_Up.TabIndex = 16;
			this.button_Up.Visible = false;
			// 
			// button_Down
			// 
			this.button_Down.Location = new System.Drawing.Point(568, 112);
			this.button_Down.TabIndex = 17;
			this.button_Down.Visible = false;
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add(this.label_NoEntry);
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Controls.Add(this.label_PwrComp);
			this.basepanel.Controls.Add(this.label_Compliance);
			this.basepanel.Controls.Add(this.label_Sources);
			this.basepanel.Controls.Add(this.label_Unit);
			this.basepanel.Location = new System.Drawing.Point(0, 23);
            this.basepanel.Size = new System.Drawing.Size(430, 273);
			this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Sources, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Compliance, 0);
			this.basepanel.Controls.SetChildIndex(this.label_PwrComp, 0);
			this.basepanel.Controls.SetChildIndex(this.editors, 0);
			this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
			// 
			// label_Unit
			// 
			this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Unit.Location = new System.Drawing.Point(12, 0);
			this.label_Unit.Name = "label_Unit";
			this.label_Unit.Size = new System.Drawing.Size(88, 21);
			this.label_Unit.TabIndex = 6;
            this.label_Unit.Text = "Unit :";
			this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Sources
			// 
			this.label_Sources.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Sources.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Sources.Location = new System.Drawing.Point(108, 0);
			this.label_Sources.Name = "label_Sources";
			this.label_Sources.Size = new System.Drawing.Size(88, 21);
			this.label_Sources.TabIndex = 7;
            this.label_Sources.Text = "Sources :";
			this.label_Sources.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Compliance
			// 
			this.label_Compliance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Compliance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Compliance.Location = new System.Drawing.Point(212, 0);
			this.label_Compliance.Name = "label_Compliance";
			this.label_Compliance.Size = new System.Drawing.Size(100, 21);
			this.label_Compliance.TabIndex = 10;
            this.label_Compliance.Text = "Compliance :";
			this.label_Compliance.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_PwrComp
			// 
			this.label_PwrComp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_PwrComp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_PwrComp.Location = new System.Drawing.Point(308, 0);
			this.label_PwrComp.Name = "label_PwrComp";
			this.label_PwrComp.Size = new System.Drawing.Size(103, 21);
			this.label_PwrComp.TabIndex = 11;
            this.label_PwrComp.Text = "Pwr Comp :";
			this.label_PwrComp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// editors
			// 
			this.editors.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point(3, 24);
			this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(420, 243);
			this.editors.TabIndex = 18;
			this.editors.Resize += new System.EventHandler(this.editors_Resize);
			// 
			// label_NoEntry
			// 
			this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoEntry.Location = new System.Drawing.Point(89, 123);
			this.label_NoEntry.Name = "label_NoEntry";
			this.label_NoEntry.Size = new System.Drawing.Size(255, 24);
			this.label_NoEntry.TabIndex = 19;
            this.label_NoEntry.Text = "There is no item to display in this area.";
			// 
			// IvListSweepVar1SetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "IvListSweepVar1SetupUI";
            this.Size = new System.Drawing.Size(430, 296);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion
        #endregion

    }
}
