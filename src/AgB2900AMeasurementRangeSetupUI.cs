/*
 * Measurement range pane that lists range editors in a scrollable collection and shows a
 * placeholder label while that collection is empty. The constructor subscribes to the collection's
 * ControlAdded and ControlRemoved events. Adding an editor takes the placeholder off the base
 * panel, and removing the last control puts it back in front. Callers fill the collection through
 * Editors and can relabel the caption through Title.
 */
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using IEnumerable = System.Collections.IEnumerable;
using IEnumerator = System.Collections.IEnumerator;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
#pragma warning restore 1591
    /// AgB2900AMeasurementRangeSetup UI
    /// </summary>
    public partial class AgB2900AMeasurementRangeSetupUI : TitledParamCollectionEditPane
        , IAgB2900ASmuRangeParamCollectionEditPane, IParamsEditCoordinatorUI
    {
        public AgB2900AMeasurementRangeSetupUI()
        {
            InitializeComponent();

            // The handlers are attached after InitializeComponent, so the designer's starting
            // state, with the placeholder shown, stands until the first change.
            editors.ControlAdded += this.editors_EditorAdded;
            editors.ControlRemoved += this.editors_EditorRemoved;
        }

        #region public resources

        /// <summary>
        /// Returns the designer-created collection through its interface; anything added or removed
        /// through it fires the placeholder handlers below.
        /// </summary>
        public IAgB2900ASmuRangeParamEditorCollection Editors
        {
            get { return this.editors; }
        }

        public string Title
        {
            get { return this.label_Caption.Text; }
            set { this.label_Caption.Text = value; }
        }
        #endregion

        #region private functions

        /// <summary>
        /// 包含されているパラメータエディタ数が変化した際に実行されます。
        /// １つ以上エディタが存在する状態の場合は、<see cref="label_NoEntry"/> を非表示にします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editors_EditorAdded(object sender, ControlEventArgs e)
        {
            // Only editor controls hide the placeholder; any other control added to the collection
            // leaves it in place.
            if (e.Control is AgB2900ASmuRangeParamEditor)
            {
                // エディタが１つ以上存在する場合、指示ラベルを非表示にします。
                this.basepanel.Controls.Remove(this.label_NoEntry);
            }
        }
        /// <summary>
        /// 包含されているパラメータ数が変化した際に実行されます。
        /// エディタがなくなった場合は指示ラベルを最前面に設置し、列挙領域上に表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editors_EditorRemoved(object sender, ControlEventArgs e)
        {
            // This tests the remaining count, not the removed control's type, so the placeholder
            // returns only once the collection holds nothing at all.
            if (editors.Count == 0)
            {
                // エディタが１つもない場合、指示ラベルを表示します。
                this.basepanel.Controls.Add(this.label_NoEntry);
                // Index 0 is the front of the WinForms z-order, so the returning label draws over
                // the editors area instead of behind it.
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            }
        }

        #endregion
    }
}
