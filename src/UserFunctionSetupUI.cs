using System.Drawing;
using Border3DSide            = System.Windows.Forms.Border3DSide;
using DockStyle               = System.Windows.Forms.DockStyle;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
/// <summary>
/// Sets only the caption. All list behaviour comes from FunctionSetupBaseUI.
/// </summary>
public class UserFunctionSetupUI : FunctionSetupBaseUI
{
    /// <summary>	
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public UserFunctionSetupUI()
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();


    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Designer components are released only on an explicit Dispose, not from a finalizer.
        if( disposing )
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }


    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.basepanel.SuspendLayout();
        this.SuspendLayout();
        // label_Caption
        this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
        this.label_Caption.Text = "User Function";
        // UserFunctionSetupUI
        this.Name = "UserFunctionSetupUI";
        this.basepanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
}
