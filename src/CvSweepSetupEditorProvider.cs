/*
 * Supplies CvSweepSetupEditor instances for objects implementing ICvSweepTestSetup, keeping one
 * editor GUI built ahead of time. Create hands the prepared GUI to a new editor, empties the slot
 * and hooks that GUI's first Paint. After that paint, a call is queued on the outermost owning
 * form; it drains pending messages and then runs Charge to build the next GUI. The cached GUI is
 * accessed under lock(this).
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
   using System.Windows.Forms;

   using GuiModels;

   public abstract class PrimitiveTestSetupEditorProvider : IObjectGuiMediatorProvider
   {
      #region IObjectGuiMediatorProvider メンバ

      public abstract bool Test(object target);
      public abstract IObjectGuiMediator Create(object target);

      #endregion

      protected PrimitiveTestSetupEditorProvider()
      {
      }

      protected virtual void Charge()
      {
      }

      protected void PresetCharging(Control control)
      {
         if(control == null) { return; }
         control.Paint += new PaintEventHandler(BeginCharging);
      }

      private void BeginCharging(object sender, PaintEventArgs e)
      {
         BeginCharging(sender as Control);
      }

      private void BeginCharging(Control control)
      {
         if(control == null) { return; }
         // Unsubscribes first, so only the first paint of the control starts charging.
         control.Paint -= new PaintEventHandler(BeginCharging);
         FindRoot(control).BeginInvoke(new MethodInvoker(FlushAndCharge));
      }

      private void FlushAndCharge()
      {
         Application.DoEvents();
         Charge();
      }

      private static Control FindRoot(Control control)
      {
         // Walks up the Owner chain and ends at the outermost owner form, or returns the control
         // itself if it is not on a form.
         for(Form top = control.FindForm(); top != null; top = top.Owner) {
            control = (top.Owner == null) ? top : top.Owner;
         }
         return control;
      }
   }

   public class CvSweepSetupEditorProvider : PrimitiveTestSetupEditorProvider
   {
      private CvSweepSetupEditorUI gui;

      public CvSweepSetupEditorProvider() : base()
      {
         this.gui = new CvSweepSetupEditorUI();
      }

      public override bool Test(object target)
      {
         return ((target as Methods.PrimitiveTest.ServiceInterface.ICvSweepTestSetup) != null);
      }

      public override IObjectGuiMediator Create(object target)
      {
         Methods.PrimitiveTest.ServiceInterface.ICvSweepTestSetup testTarget = target as Methods.PrimitiveTest.ServiceInterface.ICvSweepTestSetup;
         if(testTarget == null) { return null; }

         IObjectGuiMediator rval;

         lock(this) {
            try {
               // If Charge has not yet refilled the slot, a GUI is built synchronously here.
               rval = new CvSweepSetupEditor(testTarget, ((this.gui != null) ? this.gui : (this.gui = new CvSweepSetupEditorUI())));
            }
            finally {
               PresetCharging(this.gui);
               this.gui = null;
            }
         }

         return rval;
      }

      protected override void Charge()
      {
         lock(this) {
            if(this.gui == null) { this.gui = new CvSweepSetupEditorUI(); }
         }
      }
   }
}
