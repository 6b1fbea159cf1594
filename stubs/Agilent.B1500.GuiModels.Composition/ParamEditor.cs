// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Composition.ParamEditor, the base of one editable row.
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    // One row of a ParamEditorCollection. Subclasses lay out their fields, usually back Selected with
    // a radio button, and call OnItemClicked when the row is clicked or entered.
    public class ParamEditor : UserControl, IParamEditorUI, IParamEditorUIManipulator, IParamEditorUIEvent
    {
        private bool selected;

        public event ParamEditEventHandler Item_Clicked;

        // The base keeps the flag itself and frames a selected row; rows with a radio button override it.
        public virtual bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                Invalidate();
            }
        }

        // The row's position in its collection (its index in the parent's Controls), or -1 when detached.
        public int Index
        {
            get { return Parent == null ? -1 : Parent.Controls.GetChildIndex(this, false); }
        }

        protected void OnItemClicked(ParamEditEventArgs e)
        {
            ParamEditEventHandler handler = Item_Clicked;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (selected)
            {
                Rectangle r = ClientRectangle;
                r.Width -= 1;
                r.Height -= 1;
                e.Graphics.DrawRectangle(SystemPens.Highlight, r);
            }
        }
    }
}
