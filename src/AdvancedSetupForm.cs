/*
 * Shows four setup panes stacked top to bottom above a Close button: channel settings, wait-time
 * control, after-measurement and selector relay. Each pane is exposed only through its interface,
 * so an outside editor can bind its own controllers to the panes. Close only hides the dialog, so
 * the same instance can be shown again.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
	using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
	using Agilent.B1500.GuiModels;


	/// <summary>
	/// AdvancedSetupForm の概要の説明です。
	/// </summary>
	public class AdvancedSetupForm : Agilent.B1500.GuiModels.AutoForm
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button button_Close;
		private ChannelSettingsUI channelSettingsUI;
		private WaitTimeControlSetupUI waitTimeControlSetupUI;
		private AfterMeasurementSetupUI afterMeasurementSetupUI;

		private SelectorSemiconductorRelaySetupUI selectorSemiconductorRelaySetupUI;

		#region コンストラクタ
		public AdvancedSetupForm()
		{
			//
			// Windows Form デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Each property returns a pane built in InitializeComponent, typed as its interface. The
		/// values are valid from construction onward.
		/// </summary>
		public IChannelSettingParamCollectionEditPane ChannelSettingsUI
		{
			get { return channelSettingsUI; }
		}
		public IWaitTimeControlSetupUI WaitTimeControlSetupUI
		{
			get { return waitTimeControlSetupUI; }
		}
		public ISelectorSemiconductorRelaySetupUI SelectorRelaySetupUI
		{
			get { return selectorSemiconductorRelaySetupUI; }
		}
		public IAfterMeasurementSetupUI AfterMeasurementSetupUI
		{
			get { return afterMeasurementSetupUI; }
		}
		#endregion  プロパティ

		#region イベントハンドラ
		private void button_Close_Click_1(object sender, System.EventArgs e)
		{
			// Hide ends a ShowDialog call without disposing the form, so the panes and their
			// bindings survive until the next call.
			this.Hide();
		}
		#endregion

		#region コードが ControlManager のサポートの為に追加された
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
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

		/// <summary>
		/// Close is both AcceptButton and CancelButton, and its DialogResult is Cancel, so Enter,
		/// Esc or a click all end the dialog. The panes sit at y = 0, 271, 400 and 512, and the
		/// button sits below them at 602.
		/// </summary>
		private void InitializeComponent()
		{
			button_Close = new System.Windows.Forms.Button();
			channelSettingsUI = new ChannelSettingsUI();
			waitTimeControlSetupUI = new WaitTimeControlSetupUI();
			afterMeasurementSetupUI = new AfterMeasurementSetupUI();
			selectorSemiconductorRelaySetupUI = new SelectorSemiconductorRelaySetupUI();
			SuspendLayout();

			button_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			button_Close.DialogResult = DialogResult.Cancel;
			button_Close.Font = new System.Drawing.Font("Tahoma", 9F);
			button_Close.Location = new System.Drawing.Point(257, 602);
			button_Close.Name = "button_Close";
			button_Close.Size = new System.Drawing.Size(86, 24);
			button_Close.TabIndex = 101;
			button_Close.Text = "Close";
			button_Close.Click += new System.EventHandler(this.button_Close_Click_1);
			// 
			// channelSettingsUI
			// 
			channelSettingsUI.Add_Enabled = true;
			channelSettingsUI.BorderStyle = BorderStyle.Fixed3D;
			channelSettingsUI.Delete_Enabled = true;
			channelSettingsUI.Down_Enabled = true;
			channelSettingsUI.Font = new Font("MS UI Gothic", 8.25f);
			channelSettingsUI.Location = new System.Drawing.Point(0, 0);
			channelSettingsUI.Name = "channelSettingsUI";
			channelSettingsUI.Size = new System.Drawing.Size(599, 271);
			channelSettingsUI.TabIndex = 0;
			channelSettingsUI.Up_Enabled = true;
			// 
			// waitTimeControlSetupUI
			// 
			waitTimeControlSetupUI.BorderStyle = BorderStyle.Fixed3D;
			waitTimeControlSetupUI.Font = new Font("MS UI Gothic", 8.25f);
			waitTimeControlSetupUI.Location = new System.Drawing.Point(0, 271);
			waitTimeControlSetupUI.Name = "waitTimeControlSetupUI";
			waitTimeControlSetupUI.Size = new System.Drawing.Size(599, 131);
			waitTimeControlSetupUI.TabIndex = 1;
			// 
			// afterMeasurementSetupUI
			// 
			afterMeasurementSetupUI.BorderStyle = BorderStyle.Fixed3D;
			afterMeasurementSetupUI.Font = new Font("MS UI Gothic", 8.25f);
			afterMeasurementSetupUI.Location = new System.Drawing.Point(0, 400);
			afterMeasurementSetupUI.Name = "afterMeasurementSetupUI";
			afterMeasurementSetupUI.Size = new System.Drawing.Size(599, 112);
			afterMeasurementSetupUI.TabIndex = 2;

			selectorSemiconductorRelaySetupUI.BorderStyle = BorderStyle.Fixed3D;
			selectorSemiconductorRelaySetupUI.Font = new Font("MS UI Gothic", 9);
			selectorSemiconductorRelaySetupUI.Location = new System.Drawing.Point(0, 512);
			selectorSemiconductorRelaySetupUI.Name = "selectorSemiconductorRelaySetupUI";
			selectorSemiconductorRelaySetupUI.Size = new System.Drawing.Size(600, 80);
			selectorSemiconductorRelaySetupUI.TabIndex = 3;

			// 
			// AdvancedSetupForm
			// 
			AcceptButton = this.button_Close;
			CancelButton = this.button_Close;
			ClientSize = new System.Drawing.Size(600, 636);
			ControlBox = false;
			Controls.AddRange(new Control[] { selectorSemiconductorRelaySetupUI, afterMeasurementSetupUI, waitTimeControlSetupUI, channelSettingsUI, button_Close });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AdvancedSetupForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Advanced Setup";
			ResumeLayout(false);
		}
		#endregion
	}
}
