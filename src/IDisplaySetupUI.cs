using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Applications;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IDisplaySetupUI</code> UI attributes and methods
    /// </summary>
    public interface IDisplaySetupUI
    {
        /// <summary>
        /// Gets XyGraphParamSetupUI <code>IXYGraphParamsEditCoordinatorUI</code> Ui Object
        /// </summary>
        IXYGraphParamsEditCoordinatorUI XyGraphParamSetupUI
        {
            // The graph, list and output panes are get-only. The caller configures them but cannot
            // swap them out.
            get;
        }

        /// <summary>
        /// Gets ListDisplayParamSetupUI <code>IListDisplayParamsEditCoordinatorUI</code> Ui Object
        /// </summary>
        IListDisplayParamsEditCoordinatorUI ListDisplayParamSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets OutputParamSetupUI <code>IOutputParamsEditCoordinatorUI</code> Ui Object
        /// </summary>
        IOutputParamsEditCoordinatorUI OutputParamSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets ExternalVarButtonUI <code>IDatumAssignmentButtonUI</code> Ui Object
        /// </summary>
        IDatumAssignmentButtonUI ExternalVarButtonUI
        {
            // The external variable button has its own UI type, apart from the generic ButtonClick
            // event below.
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Visible
        /// </summary>
        bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ParentForm - specifies display location of form
        /// </summary>
        System.Windows.Forms.Form ParentForm 
        { 
            // The parent form is exposed so that dialogs opened from this page can be given an
            // owner.
            get; 
        }

        /// <summary>
        /// Indicates whether Button has been clicked
        /// </summary>
        event EventHandler ButtonClick;
    }
}
