/*
 * Opens the range setup dialog modally and ties an SMU range controller and a CMU range controller
 * to the stored monitor scripts, passing this object's itemizer and messenger to both and its
 * keypad to the SMU one. LockUI and UnlockUI record the state in uiLocked and forward to two
 * delegates. While the dialog is shown, those delegates point at the form's Lock and Unlock;
 * otherwise they point at a no-op. Because the flag persists, a LockUI issued before ShowForm
 * still locks the dialog when it opens.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
   using System;
   using System.Windows.Forms;

   using InterOpModels;
   using GuiModels;

   using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

   public class CvSweepRangeSetupFormEditor : MultiAutoRefHolder, IItemizing, IMessaging
   {
      private IMultiChannelSmuMonitorScript smuMonitorSetup;
      private IMultiChannelCmuMonitorScript cmuMonitorSetup;

      /// <summary>
      /// These are the targets of LockUI and UnlockUI; they hold Fallback except during ShowForm,
      /// so a call made with no dialog open only updates uiLocked.
      /// </summary>
      private MethodInvoker lockUI;
      private MethodInvoker unlockUI;
      private bool uiLocked;

      private IItemizer itemizer;
      private IMessenger messenger;

      private GuiModels.NumericKeyPad keypad;

      public CvSweepRangeSetupFormEditor(IMultiChannelSmuMonitorScript smuMonitorSetup, IMultiChannelCmuMonitorScript cmuMonitorSetup)
         : base(smuMonitorSetup, cmuMonitorSetup)
      {
         if(smuMonitorSetup == null || cmuMonitorSetup == null) { throw new ArgumentNullException(); }

         this.smuMonitorSetup = smuMonitorSetup;
         this.cmuMonitorSetup = cmuMonitorSetup;

         this.lockUI = new MethodInvoker(Fallback);
         this.unlockUI = new MethodInvoker(Fallback);
         this.uiLocked = false;

         this.itemizer = new ItemizerBase();
         this.messenger = new MessageDialog();

         this.keypad = new GuiModels.NumericKeyPad();
      }

      /// <summary>
      /// The replacement reaches only controllers created by later ShowForm calls, because the
      /// value is pushed to them at dialog creation.
      /// </summary>
      public void SetItemizer(IItemizer itemizer)
      {
         this.itemizer = itemizer;
      }

      public void SetMessenger(IMessenger messenger)
      {
         this.messenger = messenger;
      }

      public void SetKeypad(GuiModels.NumericKeyPad keypad)
      {
         this.keypad = keypad;
      }

      public void ShowForm()
      {
         using(CvSweepRangeSetupForm uiForm = new CvSweepRangeSetupForm()) {
            using(SmuRangeParamCollectionEditController smuScriptEditor = new SmuRangeParamCollectionEditController(this.smuMonitorSetup, uiForm.SmuRangeSetupUI)) {
               using(CmuRangeParamCollectionEditController cmuScriptEditor = new CmuRangeParamCollectionEditController(this.cmuMonitorSetup, uiForm.CmuRangeSetupUI)) {
                  SetItemizer(smuScriptEditor, cmuScriptEditor);
                  SetMessenger(smuScriptEditor, cmuScriptEditor);

                  // Only the SMU controller receives the keypad.
                  smuScriptEditor.SetKeypad(keypad);

                  smuScriptEditor.Refresh();
                  cmuScriptEditor.Refresh();

                  // Applies a lock requested before the dialog existed, before BindLock redirects
                  // later lock calls to this form.
                  if(this.uiLocked) {
                     uiForm.Lock();
                  }

                  BindLock(new MethodInvoker(uiForm.Lock), new MethodInvoker(uiForm.Unlock));

                  uiForm.ShowDialog();

                  // Restores the no-op delegates once the modal loop returns, so later LockUI or
                  // UnlockUI calls do not reach a form that is about to be disposed.
                  UnBindLock();
               }
            }
         }
      }

      public void LockUI()
      {
         this.uiLocked = true;
         this.lockUI();
      }

      public void UnlockUI()
      {
         this.uiLocked = false;
         this.unlockUI();
      }

      private void BindLock(MethodInvoker lockUI, MethodInvoker unlockUI)
      {
         this.lockUI = lockUI;
         this.unlockUI = unlockUI;
      }

      private void UnBindLock()
      {
         this.lockUI = new MethodInvoker(Fallback);
         this.unlockUI = new MethodInvoker(Fallback);
      }

      private void SetItemizer(params IItemizing[] param)
      {
         for(int i=0; i<param.Length; i++) {
            param[i].SetItemizer(this.itemizer);
         }
      }

      private void SetMessenger(params IMessaging[] param)
      {
         for(int i=0; i<param.Length; i++) {
            param[i].SetMessenger(this.messenger);
         }
      }

      private static void Fallback()
      {
      }
   }
}
