/*
 * Edits the SMU range settings of a multi-channel monitor script through one of two form and
 * controller pairs, chosen by a frame type fixed at construction. Nothing visual exists until the
 * first Refresh builds the form and its controller and pushes the stored itemizer, messenger and
 * keypad into that controller. Later Refresh calls reuse the same form and only re-read the model.
 * ShowForm does nothing before that first Refresh. Lock state is kept in a flag so a lock taken
 * before the form exists is applied when Refresh runs. SetReadOnly instead disables controls one
 * by one and keeps no state.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

using MethodScriptModel = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelSmuMonitorScript;

using GuiModels = Agilent.B1500.GuiModels;

using InterOpModels = Agilent.B1500.InterOpModels;

using AlwgEditor = Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;

//## package INVARIANT SmuRangeSetup::Editor

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	// AutoRef型ではなく、setup型になる
    public class SmuRangeSetupFormEditor : InterOpModels.SingleAutoRefHolder
    {
        // Document UI object
        private SmuRangeSetupForm                       form;
        private SmuRangeParamCollectionEditController   smuRangeController;

        private AgB2900ASmuRangeSetupForm agB2900AForm;
        private AgB2900ASmuRangeParamCollectionEditController agB2900ASmuRangeController;

        // Models
        private MethodScriptModel                       monitorSetup;

        // Non-document UI objects
        private GuiModels.IItemizer                     itemizer;
        private GuiModels.IMessenger                    messenger;
        /// <summary>
        /// Stays null until SetKeypad is called, so a first Refresh before that hands the
        /// controller a null keypad. The itemizer and messenger instead start with ItemizerBase and
        /// MessageDialog defaults.
        /// </summary>
        private GuiModels.NumericKeyPad                 keypad;
        
        // Documentation edit state
        private bool                                    refreshed;
        /// <summary>
        /// Kept apart from the pane's Enabled property so that Refresh can reapply the lock to a
        /// newly built form.
        /// </summary>
        private bool                                    setupLocked;

        /// <summary>
        /// Only the value 2 selects the AgB2900A form and controller. Any other value, including 0
        /// from the one-argument constructor, selects the SmuRangeSetupForm pair.
        /// </summary>
        private int iMainFrameType;

        //## operation SmuSetupEditor(MethodModelAccess)
        public SmuRangeSetupFormEditor( MethodScriptModel setup ):this( setup, 0 )
        {}
        public SmuRangeSetupFormEditor( MethodScriptModel setup, int mainFrameType ) : base( setup )
        {
            // The base constructor has already received setup by the time this check runs.
            if( setup == null ){
                throw new ArgumentNullException();
            }
            monitorSetup         = setup;
            iMainFrameType       = mainFrameType;
            itemizer             = new GuiModels.ItemizerBase();
            messenger            = new GuiModels.MessageDialog();
            refreshed            = false;
            setupLocked          = false;
        }

        //## operation Show()
        public void ShowForm(){
            // Does nothing until Refresh has created the form; ShowDialog blocks until the dialog
            // is hidden.
            if( iMainFrameType == 2 )
            {
                if( agB2900AForm != null ){
                    agB2900AForm.ShowDialog();
                }
            }
            else
            {
                if( form != null ){
                    form.ShowDialog();
                }
            }
        }
        
        //## operation Refresh()
        public void Refresh()
        {
            if( iMainFrameType == 2 )
            {
                // First call only: the controller must exist before the private Set* helpers run,
                // because they call it directly.
                if( !refreshed )
                {
                    agB2900AForm = new AgB2900ASmuRangeSetupForm();
                    agB2900ASmuRangeController = new AgB2900ASmuRangeParamCollectionEditController( monitorSetup, agB2900AForm.MeasurementRangeSetupUI );
                    SetItemizer();
                    SetMessenger();
                    SetKeypad();
                    refreshed = true;
                }
                // Runs on every call, so repeated Refresh calls re-read the model into the
                // existing form and reapply the lock state.
                agB2900ASmuRangeController.Refresh();
                agB2900AForm.MeasurementRangeSetupUI.Enabled = !setupLocked;
            }
            else
            {
                if( !refreshed )
                {
                    form = new SmuRangeSetupForm();
                    smuRangeController = new SmuRangeParamCollectionEditController( monitorSetup, form.MeasurementRangeSetupUI );
                    SetItemizer();
                    SetMessenger();
                    SetKeypad();
                    refreshed = true;
                }
                smuRangeController.Refresh();
                form.MeasurementRangeSetupUI.Enabled = !setupLocked;
            }
        }

        //## operation SetItemizer(Itemizer)
        public void SetItemizer( GuiModels.IItemizer itemizer ){
            this.itemizer = itemizer;
            // Before the first Refresh no controller exists, so the value is only stored; Refresh
            // applies it when it builds the controller.
            if( refreshed )
                SetItemizer();
        }
        //## operation SetMessenger(Messenger)
        public void SetMessenger( GuiModels.IMessenger messenger ){
            this.messenger = messenger;
            if( refreshed )
                SetMessenger();
        }
        //## operation SetKeypad(NumericKeyPad)
        public void SetKeypad( GuiModels.NumericKeyPad keypad ){
            this.keypad = keypad;
            if( refreshed )
                SetKeypad();
        }

        //## operation LockCurrentSetup(bool)
        public void LockCurrentSetup()
        {
            if( iMainFrameType == 2 )
            {
                if( agB2900AForm != null ){
                    agB2900AForm.MeasurementRangeSetupUI.Enabled = false;
                }
            }
            else
            {
                if( form != null ){
                    form.MeasurementRangeSetupUI.Enabled    = false;
                }
            }
            // Set even when no form exists yet, so a later Refresh disables the pane from this
            // flag.
            setupLocked = true;
        }

        //## operation UnlockCurrentSetup()
        public void UnlockCurrentSetup(){
            if( iMainFrameType == 2 )
            {
                if( agB2900AForm != null ){
                    agB2900AForm.MeasurementRangeSetupUI.Enabled    = true;
                }
            }
            else
            {
                if( form != null ){
                    form.MeasurementRangeSetupUI.Enabled    = true;
                }
            }
            setupLocked = false;
        }

        // ## operation SetReadOnly(void)
        public void SetReadOnly(){
            // Disables every nested control not named button_Close and records no flag. Refresh
            // and UnlockCurrentSetup only set the pane's own Enabled, so the children disabled
            // here stay disabled.
            if( iMainFrameType == 2 )
            {
                if( agB2900AForm != null ){
                    Control[] cons = GetAllControls(agB2900AForm);
                    foreach( Control con in cons ){
                        if( con.Name != "button_Close" )
                            con.Enabled = false;
                    }
                }
            }
            else
            {
                if( form != null ){
                    Control[] cons = GetAllControls(form);
                    foreach( Control con in cons ){
                        if( con.Name != "button_Close" )
                            con.Enabled = false;
                    }
                }
            }
        }

        // Get all controls recursively
        public Control[] GetAllControls(Control top){
            // Depth-first: each child is followed by all of its descendants. For the standard form
            // this gives button_Close, then the range pane, then the pane's inner controls, in
            // Controls order.
            System.Collections.ArrayList list = new ArrayList();
            foreach ( Control con in top.Controls ){
                list.Add( con );
                list.AddRange( GetAllControls( con ) );
            }
            return (Control[])list.ToArray(typeof(Control));
        }
        
        //## operation SetItemizer()
        private void SetItemizer(){
            // Reached only once Refresh has created the controller for this frame type; the other
            // controller field stays null.
            if( iMainFrameType == 2 )
                agB2900ASmuRangeController.SetItemizer( itemizer );
            else
                smuRangeController.SetItemizer( itemizer );
        }

        //## operation SetMessenger()
        private void SetMessenger(){
            if( iMainFrameType == 2 )
                agB2900ASmuRangeController.SetMessenger( messenger );
            else
                smuRangeController.SetMessenger( messenger );
        }

        //## operation SetKeypad()
        private void SetKeypad(){
            if( iMainFrameType == 2 )
                agB2900ASmuRangeController.SetKeypad( keypad );
            else
                smuRangeController.SetKeypad( keypad );
        }
    }
}
