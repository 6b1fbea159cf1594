/*
 * A fixed dialog titled "Advanced Setup" that stacks four panes from top to bottom (options,
 * channel settings, after-measurement setup, selector relay setup) above a single Close button.
 * Each pane is exposed through an interface-typed property, so editors can bind to it without
 * depending on the concrete control. The form holds no setup data of its own.
 */
using Point      = System.Drawing.Point;
using Size       = System.Drawing.Size;

using Border3DSide = System.Windows.Forms.Border3DSide;
using DialogResult = System.Windows.Forms.DialogResult;
using DockStyle    = System.Windows.Forms.DockStyle;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{

/// <summary>
/// Summary description for VersatileAdvancedSetupForm.
/// </summary>
public class VersatileAdvancedSetupForm : AutoForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ChannelSettingsUI channelSettingsUI;
    private System.Windows.Forms.Button button_Close;
    private VersatileAdvancedOptionsUI versatileAdvancedOptionsUI;
    private VersatileAfterMeasurementSetupUI afterMeasurementSetupUI;
    private SelectorSemiconductorRelaySetupUI selectorSemiconductorRelaySetupUI;

    public VersatileAdvancedSetupForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns the pane created in InitializeComponent; the property exposes only its interface.
    /// </summary>
    public IChannelSettingParamCollectionEditPane ChannelSettingsUI
    {
        get
        {
            return this.channelSettingsUI;
        }
    }
    public IVersatileAdvancedOptionsUI OptionsUI
    {
        get
        {
            return this.versatileAdvancedOptionsUI;
        }
    }
    public IVersatileAfterMeasurementSetupUI AfterMeasurementSetupUI
    {
        get
        {
            return this.afterMeasurementSetupUI;
        }
    }
    public ISelectorSemiconductorRelaySetupUI SelectorRelaySetupUI
    {
        get
        {
            return this.selectorSemiconductorRelaySetupUI;
        }
    }

    /// <summary>
    /// The button's DialogResult of Cancel already ends the modal loop, and Hide keeps the form
    /// alive; a form shown with ShowDialog is not disposed when it closes, so it can be shown
    /// again.
    /// </summary>
    private void button_Close_Click(object sender, System.EventArgs e)
    {
        this.Hide();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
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
        this.channelSettingsUI = new Agilent.B1500.Test.Operation.PrimitiveTest.ChannelSettingsUI();
        this.versatileAdvancedOptionsUI = new VersatileAdvancedOptionsUI();
        this.button_Close = new System.Windows.Forms.Button();
        this.afterMeasurementSetupUI = new VersatileAfterMeasurementSetupUI();
        this.selectorSemiconductorRelaySetupUI = new SelectorSemiconductorRelaySetupUI();
        this.SuspendLayout();
        // 
        // channelSettingsUI
        // 
        this.channelSettingsUI.Add_Enabled = true;
        this.channelSettingsUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.channelSettingsUI.Delete_Enabled = true;
        this.channelSettingsUI.Down_Enabled = true;
        this.channelSettingsUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
        this.channelSettingsUI.Location = new System.Drawing.Point(0, 104);
        this.channelSettingsUI.Name = "channelSettingsUI";
        this.channelSettingsUI.Size = new System.Drawing.Size(599, 271);
        this.channelSettingsUI.TabIndex = 2;
        this.channelSettingsUI.Up_Enabled = true;
        // 
        // versatileAdvancedOptionsUI
        // 
        this.versatileAdvancedOptionsUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.versatileAdvancedOptionsUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
        this.versatileAdvancedOptionsUI.Location = new System.Drawing.Point(0, 0);
        this.versatileAdvancedOptionsUI.Name = "versatileAdvancedOptionsUI";
        this.versatileAdvancedOptionsUI.Size = new System.Drawing.Size(599, 104);
        this.versatileAdvancedOptionsUI.TabIndex = 1;
        // 
        // button_Close
        // 
        this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
        this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button_Close.Location = new System.Drawing.Point(257, 531);
        this.button_Close.Name = "button_Close";
        this.button_Close.Size = new System.Drawing.Size(86, 24);
        this.button_Close.TabIndex = 101;
        this.button_Close.Text = "Close";
        this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
        // 
        //afterMeasurementSetupUI
        // 
        this.afterMeasurementSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.afterMeasurementSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.afterMeasurementSetupUI.Location = new System.Drawing.Point(0, 376);
        this.afterMeasurementSetupUI.Name = "afterMeasurementSetupUI";
        this.afterMeasurementSetupUI.Size = new System.Drawing.Size(599, 72);
        this.afterMeasurementSetupUI.TabIndex = 3;
        // 
        // selectorSemiconductorRelaySetupUI
        //
        this.selectorSemiconductorRelaySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.selectorSemiconductorRelaySetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
        this.selectorSemiconductorRelaySetupUI.Location = new System.Drawing.Point(0, 448);
        this.selectorSemiconductorRelaySetupUI.Name = "selectorSemiconductorRelaySetupUI";
        this.selectorSemiconductorRelaySetupUI.Size = new System.Drawing.Size(600, 80);
        this.selectorSemiconductorRelaySetupUI.TabIndex = 4;
        // 
        // VersatileAdvancedSetupForm
        // 
        this.AcceptButton = this.button_Close;
        this.CancelButton = this.button_Close;
        this.ClientSize = new System.Drawing.Size(600, 567);
        this.ControlBox = false;
        this.Controls.Add(this.selectorSemiconductorRelaySetupUI);
        this.Controls.Add(this.afterMeasurementSetupUI);
        this.Controls.Add(this.button_Close);
        this.Controls.Add(this.versatileAdvancedOptionsUI);
        this.Controls.Add(this.channelSettingsUI);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "VersatileAdvancedSetupForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Advanced Setup";
        this.ResumeLayout(false);

    }
    #endregion
}
}
