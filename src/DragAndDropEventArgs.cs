/*
 * Carries one drag-and-drop move as event data: the dragged object with its source and target
 * indices. All three values are set once in the constructor and exposed read-only.
 */
using System;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class DragAndDropEventArgs : EventArgs
    {
        private object source;
        /// <summary>
        /// Both indices are stored exactly as passed; no range check is applied, so consumers must
        /// validate them against their own collection.
        /// </summary>
        private int sourceIndex;
        private int targetIndex;

        public DragAndDropEventArgs(object source, int sourceIndex, int targetIndex)
        {
            this.source = source;
            this.sourceIndex = sourceIndex;
            this.targetIndex = targetIndex;
        }

        #region public

        public object Source
        {
            get
            {
                return this.source;
            }
        }

        public int SourceIndex
        {
            get
            {
                return this.sourceIndex;
            }
        }

        public int TargetIndex
        {
            get
            {
                return this.targetIndex;
            }
        }

        #endregion
    }
}
