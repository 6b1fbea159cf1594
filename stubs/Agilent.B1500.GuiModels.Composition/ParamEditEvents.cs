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

    // The direction enums the callers name; all share Up = 1 and Down = 2.
    public enum SortDirection { Up = 1, Down = 2 }
    public enum ListDirection { Up = 1, Down = 2 }
    public enum ParamEditSortDirection { Up = 1, Down = 2 }
    public enum InstructionDirection { Up = 1, Down = 2 }

    // The value of ParamEditSortEventArgs.Direction: 1 moves the selected row up, 2 moves it down.
    // Callers write it as an int, as one of the direction enums or as MenuStateList.EditDirection,
    // so it converts implicitly from all of them and compares with == / !=.
    public struct ParamEditDirection : IEquatable<ParamEditDirection>
    {
        public static readonly ParamEditDirection Up = new ParamEditDirection(1);
        public static readonly ParamEditDirection Down = new ParamEditDirection(2);

        private readonly int value;

        public ParamEditDirection(int value)
        {
            this.value = value;
        }

        public static implicit operator ParamEditDirection(int value) { return new ParamEditDirection(value); }
        public static implicit operator ParamEditDirection(SortDirection d) { return new ParamEditDirection((int)d); }
        public static implicit operator ParamEditDirection(ListDirection d) { return new ParamEditDirection((int)d); }
        public static implicit operator ParamEditDirection(ParamEditSortDirection d) { return new ParamEditDirection((int)d); }
        public static implicit operator ParamEditDirection(InstructionDirection d) { return new ParamEditDirection((int)d); }
        public static implicit operator ParamEditDirection(ParamEditSortEventArgs.SortDirection d) { return new ParamEditDirection((int)d); }
        public static implicit operator ParamEditDirection(ParamEditSortEventArgs.Direction_ d) { return new ParamEditDirection((int)d); }

        // Mapped by name so the result does not depend on the numbering of EditDirection.
        public static implicit operator ParamEditDirection(MenuStateList.EditDirection d)
        {
            if (d == MenuStateList.EditDirection.UP) return Up;
            if (d == MenuStateList.EditDirection.DOWN) return Down;
            return new ParamEditDirection((int)d);
        }

        public static explicit operator ListDirection(ParamEditDirection d) { return (ListDirection)d.value; }

        public static bool operator ==(ParamEditDirection a, ParamEditDirection b) { return a.value == b.value; }
        public static bool operator !=(ParamEditDirection a, ParamEditDirection b) { return a.value != b.value; }

        public bool Equals(ParamEditDirection other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ParamEditDirection && Equals((ParamEditDirection)obj); }
        public override int GetHashCode() { return value; }

        public override string ToString()
        {
            return value == 1 ? "Up" : value == 2 ? "Down" : value.ToString();
        }
    }

    // A pane's Up / Down request.
    public class ParamEditSortEventArgs : EventArgs
    {
        public enum SortDirection { Up = 1, Down = 2 }
        public enum SortDirections { Up = 1, Down = 2 }
        public enum EditSortArgumentDirection { Up = 1, Down = 2 }
        public enum Direction_ { Up = 1, Down = 2 }

        public ParamEditSortEventArgs() { }

        // 1 = up, 2 = down (0 until set).
        public ParamEditDirection Direction { get; set; }
    }
}
