// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Composition edit events (row clicks, add/delete, sort direction).
using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GuiModels.Composition
{
    public delegate void ParamEditEventHandler(object sender, ParamEditEventArgs e);
    public delegate void ParamEditSortEventHandler(object sender, ParamEditSortEventArgs e);

    // A row event (click) or a pane request (add / delete); Target is the row concerned, or null.
    public class ParamEditEventArgs : EventArgs
    {
        private readonly IParamEditorUI target;

        public ParamEditEventArgs() { }

        public ParamEditEventArgs(IParamEditorUI target)
        {
            this.target = target;
        }

        public IParamEditorUI Target
        {
            get { return target; }
        }
    }

    // A pane's Up / Down request.
    public class ParamEditSortEventArgs : EventArgs
    {
        public enum SortDirection { Up = 1, Down = 2 }

        public ParamEditSortEventArgs() { }

        // 0 until set.
        public SortDirection Direction { get; set; }
    }
}
