/*
 * Shows a narrow panel with two buttons whose captions run vertically; one raises StoreRequested
 * and the other RecallRequested when clicked. Both buttons start disabled. StoreEnabled,
 * RecallEnabled and Visible can be set from any thread, because their setters use Invoke to move
 * onto the control's thread before they change anything. Each caption comes from the button's Tag
 * and is drawn by verticalButton_Paint, not by the button itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;
using LRM = Agilent.B1500.Nls.ResourceManager;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
  /// <summary>
  /// Summary description for MatrixOperationRegisterUI.
  /// </summary>
  public class MatrixOperationRegisterUI : System.Windows.Forms.UserControl, IMatrixOperationRegisterUI
  {
    /// <summary>
    /// Both start as the no-op Fallback, so the click handlers can invoke them with no subscribers;
    /// the custom event accessors combine subscribers onto it.
    /// </summary>
    protected EventHandler onStore;
    protected EventHandler onRecall;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel;
    private System.Windows.Forms.Button setupRecallButton;
    private System.Windows.Forms.Button setupStoreButton;
    private System.Windows.Forms.ImageList iconImageList;

    public MatrixOperationRegisterUI()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      onStore = new EventHandler( Fallback );
      onRecall = new EventHandler( Fallback );
    }

    // align button text vertically from top to bottom
    private void verticalButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      Button btn = (System.Windows.Forms.Button)sender;

      Rectangle rec = btn.ClientRectangle;
      // DirectionVertical lays the text along the button's height, and the 180-degree turn about
      // the centre maps the client rectangle onto itself, so the text stays centred while reading
      // the opposite way.
      StringFormat sf = new StringFormat(StringFormatFlags.DirectionVertical);
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
      System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix();
      m.RotateAt( 180f, new PointF((float)(rec.Width/2.0), (float)(rec.Height/2.0)) );  // rotate around button center
      g.Transform = m;
      // The caption is the Tag string, drawn in the Recall button's font for both buttons, and a
      // disabled button gets the darker system brush so its state still shows.
      g.DrawString( (string)btn.Tag, this.setupRecallButton.Font,
                    (btn.Enabled ? (Brush)SystemBrushes.ControlText : (Brush)SystemBrushes.ControlDarkDark), 
                    rec, sf);
    }

    private void setupStoreButton_Click(object sender, System.EventArgs e)
    {
      onStore.Invoke( this, e );
    }

    private void setupRecallButton_Click(object sender, System.EventArgs e)
    {
      onRecall.Invoke( this, e );
    }

    private static void Fallback( object sender, EventArgs args )
    {
    }

    public event EventHandler StoreRequested
    {
      add { onStore += value; }
      remove { onStore -= value; }
    }

    public event EventHandler RecallRequested
    {
      add { onRecall += value; }
      remove { onRecall -= value; }
    }

    /// <summary>
    /// Hides Control.Visible, so the thread marshalling applies only when the property is set
    /// through this type; setting it through a Control reference skips it.
    /// </summary>
    public new bool Visible
    {
      get
      {
        return base.Visible;
      }

      set
      {
        if (this.InvokeRequired)
        {
          this.Invoke( new SetStatusMethod(SetVisible), new object[]{value} );
        }
        else
        {
          SetVisible(value);
        }
      }
    }

    /// <summary>
    /// Unlike the other setters, this writes base.Enabled on the calling thread without
    /// marshalling.
    /// </summary>
    bool IMatrixOperationRegisterUI.Enabled
    {
      get
      {
        return base.Enabled;
      }

      set
      {
        base.Enabled = value;
      }
    }


    /// <summary>
    /// One signature serves the three bool setters that marshal through Invoke.
    /// </summary>
    private delegate void SetStatusMethod(bool status);

    public bool StoreEnabled
    {
      get
      {
        return this.setupStoreButton.Enabled;
      }

      set
      {
        if (this.InvokeRequired) 
        {
          this.Invoke( new SetStatusMethod(SetStoreButtonEnabled), new object[]{value} );
        }
        else
        {
          SetStoreButtonEnabled(value);
        }
      }
    }

    public bool RecallEnabled
    {
      get
      {
        return this.setupRecallButton.Enabled;
      }

      set
      {

        if (this.InvokeRequired) 
        {
          this.Invoke( new SetStatusMethod(SetRecallButtonEnabled), new object[]{value} );
        }
        else
        {
          SetRecallButtonEnabled(value);
        }
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad( e );
      BannerTraits traits = new BannerTraits();
      traits.ApplyTo( setupRecallButton );
      traits.ApplyTo( setupStoreButton );
    }

    private void SetVisible(bool value)
    {
      base.Visible = value;
    }

    /// <summary>
    /// Invalidate makes the custom paint run again so the caption colour follows the new state.
    /// </summary>
    private void SetStoreButtonEnabled(bool value)
    {
      this.setupStoreButton.Enabled = value;
      setupStoreButton.Invalidate();
    }

    private void SetRecallButtonEnabled(bool value)
    {
      this.setupRecallButton.Enabled = value;
      setupRecallButton.Invalidate();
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixOperationRegisterUI));
      this.panel = new System.Windows.Forms.Panel();
      this.setupStoreButton = new System.Windows.Forms.Button();
      this.iconImageList = new System.Windows.Forms.ImageList(this.components);
      this.setupRecallButton = new System.Windows.Forms.Button();
      this.panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                        this.setupStoreButton,
                                                                        this.setupRecallButton});
      this.panel.Location = new System.Drawing.Point(0, 0);
      this.panel.Name = "panel";
      this.panel.Size = new System.Drawing.Size(30, 387);
      this.panel.TabIndex = 0;
      // 
      // setupStoreButton
      // 
      this.setupStoreButton.Enabled = false;
      this.setupStoreButton.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.setupStoreButton.ImageAlign = System.Drawing.ContentAlignment.TopRight;
      this.setupStoreButton.ImageIndex = 0;
      this.setupStoreButton.ImageList = this.iconImageList;
      this.setupStoreButton.Location = new System.Drawing.Point(0, 0);
      this.setupStoreButton.Name = "setupStoreButton";
      this.setupStoreButton.Size = new System.Drawing.Size(24, 190);
      this.setupStoreButton.TabIndex = 0;
      this.setupStoreButton.TabStop = false;
      this.setupStoreButton.Tag = "Save";
      this.setupStoreButton.Click += new System.EventHandler(this.setupStoreButton_Click);
      this.setupStoreButton.Paint += new System.Windows.Forms.PaintEventHandler(this.verticalButton_Paint);
      // 
      // iconImageList
      // 
      this.iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconImageList.ImageStream")));
      this.iconImageList.TransparentColor = System.Drawing.Color.White;
      this.iconImageList.Images.SetKeyName(0, "");
      this.iconImageList.Images.SetKeyName(1, "");
      // 
      // setupRecallButton
      // 
      this.setupRecallButton.Enabled = false;
      this.setupRecallButton.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.setupRecallButton.ImageAlign = System.Drawing.ContentAlignment.TopRight;
      this.setupRecallButton.ImageIndex = 1;
      this.setupRecallButton.ImageList = this.iconImageList;
      this.setupRecallButton.Location = new System.Drawing.Point(0, 190);
      this.setupRecallButton.Name = "setupRecallButton";
      this.setupRecallButton.Size = new System.Drawing.Size(24, 190);
      this.setupRecallButton.TabIndex = 1;
      this.setupRecallButton.TabStop = false;
      this.setupRecallButton.Tag = "Recall";
      this.setupRecallButton.Click += new System.EventHandler(this.setupRecallButton_Click);
      this.setupRecallButton.Paint += new System.Windows.Forms.PaintEventHandler(this.verticalButton_Paint);
      // 
      // MatrixOperationRegisterUI
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.panel});
      this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.Name = "MatrixOperationRegisterUI";
      this.Size = new System.Drawing.Size(26, 382);
      this.panel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
