/*
 * Titled pane for measurement-range editors whose placeholder label marks an empty list: it is
 * removed when a range editor joins the collection and restored when the collection empties.
 */
using Agilent.B1500.GuiModels.Composition;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public partial class MeasurementRangeSetupUI : TitledParamCollectionEditPane, ISmuRangeParamCollectionEditPane
    {
        public MeasurementRangeSetupUI()
        {
            InitializeComponent();
            editors.ControlAdded += new ControlEventHandler(editors_EditorAdded);
            editors.ControlRemoved += new ControlEventHandler(editors_EditorRemoved);
        }
        
        public ISmuRangeParamEditorCollection Editors
        {
            get { return editors; }
        }
        
        public string Title
        {
            get { return label_Caption.Text; }
            set { label_Caption.Text = value; }
        }
        
        void editors_EditorAdded(object sender, ControlEventArgs e)
        {
            // Only SmuRangeParamEditor children remove the placeholder; other controls added to
            // the collection leave it shown.
            if (e.Control is SmuRangeParamEditor)
            {
                this.basepanel.Controls.Remove(label_NoEntry);
            }
        }
        
        void editors_EditorRemoved(object sender, ControlEventArgs e)
        {
            // Count is read after the removal, so the label returns only when the last editor
            // goes; child index 0 puts it in front of the collection.
            if (editors.Count == 0)
            {
                this.basepanel.Controls.Add(label_NoEntry);
                this.basepanel.Controls.SetChildIndex(label_NoEntry, 0);
            }
        }
    }
}
