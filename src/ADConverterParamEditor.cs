/*
 * A row editor for one A/D converter setting, with a read-only unit box, a read-only name box, an
 * ADC combo box and a measurement combo box laid out left to right. The fields hold no values of
 * their own. Setting Proxy hands each field's coordinator the matching sub-proxy from an
 * ADConverterParamProxy, and from then on reads and writes go through that proxy. SetItemizer and
 * SetMessenger give the same object to all four coordinators. The collection calls them before it
 * assigns Proxy.
 */
using System.Windows.Forms;
using System.Drawing.Text;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// A/D変換器パラメータエディタの、レイアウト（ビュー）部分です。
	/// </summary>
    public partial class ADConverterParamEditor : ParamEditor, IADConverterParamEditor
    {
		//--------------------------
		// インスタンス変数の宣言
		//--------------------------

		/// <summary>
		/// A/D変換器パラメータプロキシの参照。
		/// </summary>
		private ADConverterParamProxy proxy;

		//----------------------
		// インスタンス初期化
		//----------------------

		public ADConverterParamEditor()
		{
			InitializeComponent();
		}
		/// <summary>
		/// This constructor only stores the proxy. The field coordinators stay unbound until the
		/// Proxy setter runs, which is why AddEditor assigns Proxy again after constructing.
		/// </summary>
		public ADConverterParamEditor( ADConverterParamProxy argProxy )
			:this()
		{
			this.proxy = argProxy;
		}

		//------------------------
		// インスタンスプロパティ
		//------------------------

		public string Unit
		{
			// Unit and IVName return whatever text their read-only boxes currently display.
			get
			{
				return this.textBox_Unit.Text;
			}
		}
		public string IVName
		{
			get
			{
				return this.textBox_Name.Text;
			}
		}
		public string Adc
		{
			get
			{
				return this.comboBox_Adc.Text;
			}
			set
			{
				this.comboBox_Adc.Text = value;
			}
		}
		public string Measurement
		{
			get
			{
				return this.comboBox_Measurement.Text;
			}
			set
			{
				this.comboBox_Measurement.Text = value;
			}
		}
		public ADConverterParamProxy Proxy
		{
			get
			{
				return this.proxy;
			}
			set
			{
				// The value must not be null, because each following line reads a sub-proxy from
				// it. Reading those getters creates the sub-proxies on first access, and
				// UpdateValues relies on all four existing.
				this.proxy = value;
				this.textBox_Unit.Coordinator.Proxy = value.UnitProxy;
				this.textBox_Name.Coordinator.Proxy = value.NameProxy;
				this.comboBox_Adc.Coordinator.Proxy = value.AdcProxy;
				this.comboBox_Measurement.Coordinator.Proxy = value.MeasurementProxy;
			}
		}

		//--------------------------
		// インスタンスメソッド定義
		//--------------------------

		public void SetItemizer( IItemizer itemizer )
		{
			// The same itemizer goes to all four field coordinators.
			this.textBox_Unit.Coordinator.Itemizer = itemizer;
			this.textBox_Name.Coordinator.Itemizer = itemizer;
			this.comboBox_Adc.Coordinator.Itemizer = itemizer;
			this.comboBox_Measurement.Coordinator.Itemizer = itemizer;
		}
		public void SetMessenger( IMessenger messenger )
		{
			this.textBox_Unit.Coordinator.Messenger = messenger;
			this.textBox_Name.Coordinator.Messenger = messenger;
			this.comboBox_Adc.Coordinator.Messenger = messenger;
			this.comboBox_Measurement.Coordinator.Messenger = messenger;
		}

		//--------------------------
		// インターフェース実装
		//--------------------------

		string IADConverterParamEditorManip.Name
		{
			get
			{
				// This explicit implementation returns the control's own Name, which
				// InitializeComponent sets to "ADConverterParamEditor". It does not return the
				// IVName text.
				return this.Name;
			}
		}
    }
}
