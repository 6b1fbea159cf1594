namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// パルス平均化回数を設定する UI のユーザ コントロール クラスです。
    /// </summary>
    public partial class PulseAveragingCountSetupUI : Agilent.B1500.GuiModels.Composition.TitledParamEditPane
    {
        /// <summary>
        /// PulseAveragingCountSetupUI クラスの新しいインスタンスを初期化します。
        /// </summary>
        public PulseAveragingCountSetupUI()
        {
            // This creates textBox_Count. CountCoordinator reads through that field, so it must
            // not be used before this call.
            InitializeComponent();
        }


        /// <summary>
        /// 平均化回数の設定 GUI を取得します。
        /// </summary>
        /// <value>平均化回数の設定 GUI。</value>
        public Agilent.B1500.GuiModels.INumericTextFieldCoordinator CountCoordinator
        { get { return textBox_Count.Coordinator; } }
    }
}
