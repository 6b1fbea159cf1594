using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// <para>UI editor for range sweep setup for input channel of AgB290xA.</para>
    /// </summary>
    /// <para>Available setup includes sweep mode, range, source rule, sweep rate and disable.</para>
    public partial class AgB2900ASmuRangeParamEditor
        : ParamEditor, IAgB2900ASmuRangeParamEditor, IAgB2900ASmuRangeParamEditorManip {
        private AgB2900ASmuRangeParamProxy proxy;

        #region Properties
        #region Basic implementations
        /// <summary>
        /// <para>Access to radio button state.</para>
        /// </summary>
        public override bool Selected {
            // Selection is the radio button state only; unchecking other editors is left to the
            // collection.
            get { return radioButton_Selected.Checked; }
            set { radioButton_Selected.Checked = value; }
        }
        #endregion

        #region GUI access
        /// <summary>
        /// <para>Access to source channel name.</para>
        /// </summary>
        public string Unit {
            get { return textBox_Unit.Text; }
        }
        /// <summary>
        /// <para>Access to I/V name.</para>
        /// </summary>
        public string IVName {
            get { return textBox_Name.Text; }
        }
        /// <summary>
        /// <para>Access to sweep mode.</para>
        /// </summary>
        public string Mode {
            get { return comboBox_Mode.Text; }
            set { comboBox_Mode.Text = value; }
        }
        /// <summary>
        /// <para>Access to sweep range.</para>
        /// </summary>
        public string Range {
            get { return comboBox_Range.Text; }
            set { comboBox_Range.Text = value; }
        }
        /// <summary>
        /// <para>Access to range rule.</para>
        /// </summary>
        public string Rule {
            get { return comboBox_Rule.Text; }
            set { comboBox_Rule.Text = value; }
        }
        /// <summary>
        /// <para>Access to sweep rate.</para>
        /// </summary>
        public string Rate {
            get { return textBox_Rate.Text; }
            set { textBox_Rate.Text = value; }
        }
        #endregion
        #endregion

        #region IAgB2900ASmuRangeParamEditorManip implementations
        /// <summary>
        /// <para>Access to bridge object to UI.</para>
        /// </summary>
        public AgB2900ASmuRangeParamProxy Proxy {
            get { return proxy; }
            set {
                proxy = value;
                // Passing null throws, because every field binding reads from value. A fresh proxy
                // rebinds all six fields, then updates enablement to match that proxy.
                textBox_Unit.Coordinator.Proxy = value.UnitProxy;
                textBox_Name.Coordinator.Proxy = value.NameProxy;
                comboBox_Mode.Coordinator.Proxy = value.ModeProxy;
                comboBox_Range.Coordinator.Proxy = value.RangeProxy;
                comboBox_Rule.Coordinator.Proxy = value.RuleProxy;
                textBox_Rate.Coordinator.Proxy = value.RateProxy;
                DisableInvalidFields();
            }
        }
        /// <summary>
        /// <para>Access to the control name.</para>
        /// </summary>
        string IAgB2900ASmuRangeParamEditorManip.Name {
            // Explicit implementation exposes the control's own Name, which the IVName text field
            // would otherwise shadow in meaning.
            get { return base.Name; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// <para>Create an instance.</para>
        /// </summary>
        public AgB2900ASmuRangeParamEditor() {
            InitializeComponent();
            // Mode, range and rule changes can change which fields are valid, so enablement is
            // recomputed after each one. Rate changes do not trigger this.
            radioButton_Selected.Click += radioButton_Selected_Click;
            comboBox_Mode.ValueChanged += comboBox_ValueChanged;
            comboBox_Range.ValueChanged += comboBox_ValueChanged;
            comboBox_Rule.ValueChanged += comboBox_ValueChanged;
        }
        /// <summary>
        /// <para>Create an instance.</para>
        /// </summary>
        /// <param name="argProxy"><para>Model-view bridge object.</para></param>
        public AgB2900ASmuRangeParamEditor(AgB2900ASmuRangeParamProxy argProxy)
            : this() {
            // Assigned directly rather than through Proxy, so the field coordinators are not bound
            // to this proxy's sub-proxies here.
            this.proxy = argProxy;
            // The proxy must be non-null, otherwise this throws.
            DisableInvalidFields();
        }
        #endregion

        #region IItemizing implementations
        /// <summary>
        /// <para>Install the specified itemizer into its children.</para>
        /// </summary>
        /// <param name="itemizer"><para>itemizer to be installed.</para></param>
        public void SetItemizer(IItemizer itemizer) {
            textBox_Unit.Coordinator.Itemizer = itemizer;
            textBox_Name.Coordinator.Itemizer = itemizer;
            comboBox_Mode.Coordinator.Itemizer = itemizer;
            comboBox_Range.Coordinator.Itemizer = itemizer;
            comboBox_Rule.Coordinator.Itemizer = itemizer;
            textBox_Rate.Coordinator.Itemizer = itemizer;
        }
        #endregion

        #region IMessaging implementations
        /// <summary>
        /// <para>Install the specified messenger into its children.</para>
        /// </summary>
        /// <param name="messenger"><para>messenger to be installed.</para></param>
        public void SetMessenger(IMessenger messenger) {
            textBox_Unit.Coordinator.Messenger = messenger;
            textBox_Name.Coordinator.Messenger = messenger;
            comboBox_Mode.Coordinator.Messenger = messenger;
            comboBox_Range.Coordinator.Messenger = messenger;
            comboBox_Rule.Coordinator.Messenger = messenger;
            textBox_Rate.Coordinator.Messenger = messenger;
        }
        #endregion

        #region Functions for setting UI
        /// <summary>
        /// <para>Install the specified keypad onto numeric UI.</para>
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad) {
            textBox_Rate.Coordinator.SetKeypad(keypad);
        }
        #endregion

        #region Private members
        /// <summary>
        /// Requires a proxy; a value change before any proxy is assigned throws a
        /// NullReferenceException here.
        /// </summary>
        private void DisableInvalidFields() {
            comboBox_Range.Enabled = proxy.RangeEnabled;
            comboBox_Rule.Enabled = proxy.RuleEnabled;
            textBox_Rate.Enabled = proxy.RateEnabled;
        }
        #endregion

        #region Event handlers
        private void radioButton_Selected_Click(object sender, EventArgs e) {
            // Forwards the click so that the collection controller can recompute the Add, Delete,
            // Up and Down button states.
            OnItemClicked(new ParamEditEventArgs(this));
        }

        private void comboBox_ValueChanged(object sender, EventArgs e) {
            DisableInvalidFields();
        }
        #endregion
    }
}
