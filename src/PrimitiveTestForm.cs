/*
 * Provides the frequency-list editing part of a primitive test setup screen, plus a helper that
 * reports the left edges of grouped input controls. FreqParamCollectionEditController keeps a list
 * of FrequencyParamEditor rows aligned index for index with an IFrequencyScriptSequence. It
 * reuses, adds or removes rows to match the sequence, and applies each add, delete or move to both
 * the sequence and the rows so their positions stay in step. Each row is bound to one frequency
 * entry through a FreqParamProxy, whose NumericProxy delegates read and write that entry's value
 * and script text. Rows report clicks and focus back to the controller, which then recomputes
 * which add, delete, up and down buttons the gui enables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Analysis.Methods.ServiceInterface;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Holds references to one group of input controls and exposes their horizontal positions. Each
	/// constructor fills only its own subset of fields, so only the matching Left properties may be
	/// read; any other property dereferences a null field and throws NullReferenceException.
	/// </summary>
	public class FieldLocations {
		private TextBoxDescriptorField unitTextBoxField;
		private TextBoxStringField vNameField;
		private TextBoxStringField iNameField;
		private TextBoxDescriptorField modeTextBoxField;
		private TextBoxNumericField baseField;
		private TextBoxNumericField sourceField;
		private TextBoxNumericField complianceField;
		private ComboBoxDescriptorField unitComboBoxField;
		private ComboBoxDescriptorField modeComboBoxField;
		private ComboBoxDescriptorField functionField;
		private TextBoxStringField nameField;
		private TextBoxStringFieldWithKeypad definitionField;
		private ComboBoxDescriptorField operationField;
		private ComboBoxDescriptorField inputField;
		private TextBoxNumericField output1Field;
		private TextBoxNumericField output2Field;
		private TextBoxNumericField output3Field;
		private TextBoxNumericField output4Field;
		private ComboBoxDescriptorField ruleField;
		private MatrixOperationLabel inputLabel;
		private MatrixOperationLabel terminalLabel;
		private CheckBox allCheckBox;
		private ComboBoxDescriptorField commandField;
		private TextBoxStringField argumentsField;
		private CheckBox commentCheckBox;
		private ComboBoxDescriptorField typeField;

		/// <summary>
		/// Combo-box unit and mode layout that also has a function field; the four-argument and
		/// three-argument overloads below are the same without the trailing fields.
		/// </summary>
		public FieldLocations(ComboBoxDescriptorField unitBox, TextBoxStringField vNameBox, TextBoxStringField iNameBox,
			ComboBoxDescriptorField modeBox, ComboBoxDescriptorField functionBox) {
			unitComboBoxField = unitBox;
			vNameField = vNameBox;
			iNameField = iNameBox;
			modeComboBoxField = modeBox;
			functionField = functionBox;
		}

		public FieldLocations(ComboBoxDescriptorField unitBox, TextBoxStringField vNameBox, TextBoxStringField iNameBox,
			ComboBoxDescriptorField modeBox) {
			unitComboBoxField = unitBox;
			vNameField = vNameBox;
			iNameField = iNameBox;
			modeComboBoxField = modeBox;
		}

		public FieldLocations(ComboBoxDescriptorField unitBox, TextBoxStringField vNameBox, TextBoxStringField iNameBox) {
			unitComboBoxField = unitBox;
			vNameField = vNameBox;
			iNameField = iNameBox;
		}

		public FieldLocations(TextBoxStringField nameBox, ComboBoxDescriptorField unitComboBox, TextBoxStringFieldWithKeypad definitionBox) {
			nameField = nameBox;
			unitComboBoxField = unitComboBox;
			definitionField = definitionBox;
		}

		/// <summary>
		/// Text-box layout where unit and mode are shown read-only as descriptors, with source and
		/// compliance values; the next overload adds a base value.
		/// </summary>
		public FieldLocations(TextBoxDescriptorField unitBox, TextBoxStringField vNameBox, TextBoxStringField iNameBox,
			TextBoxDescriptorField modeBox, TextBoxNumericField sourceBox, TextBoxNumericField complianceBox) {
				unitTextBoxField = unitBox;
				vNameField = vNameBox;
				iNameField = iNameBox;
				modeTextBoxField = modeBox;
				sourceField = sourceBox;
				complianceField = complianceBox;
		}

		public FieldLocations(TextBoxDescriptorField unitBox, TextBoxStringField vNameBox, TextBoxStringField iNameBox,
			TextBoxDescriptorField modeBox, TextBoxNumericField baseBox,
			TextBoxNumericField sourceBox, TextBoxNumericField complianceBox) {
				unitTextBoxField = unitBox;
				vNameField = vNameBox;
				iNameField = iNameBox;
				modeTextBoxField = modeBox;
				baseField = baseBox;
				sourceField = sourceBox;
				complianceField = complianceBox;
		}

		/// <summary>
		/// Layout for a matrix-style row: an operation, an input, four numeric outputs and a rule.
		/// </summary>
		public FieldLocations(ComboBoxDescriptorField operationBox, ComboBoxDescriptorField inputBox,
			TextBoxNumericField output1Box, TextBoxNumericField output2Box, TextBoxNumericField output3Box,
			TextBoxNumericField output4Box, ComboBoxDescriptorField ruleBox) {
				operationField = operationBox;
				inputField = inputBox;
				output1Field = output1Box;
				output2Field = output2Box;
				output3Field = output3Box;
				output4Field = output4Box;
				ruleField = ruleBox;
		}

		public FieldLocations(MatrixOperationLabel input, MatrixOperationLabel terminal, CheckBox checkBox) {
			inputLabel = input;
			terminalLabel = terminal;
			allCheckBox = checkBox;
		}

		public FieldLocations(ComboBoxDescriptorField commandBox, TextBoxStringField argumentsBox, CheckBox checkBox) {
			commandField = commandBox;
			argumentsField = argumentsBox;
			commentCheckBox = checkBox;
		}

		public FieldLocations(ComboBoxDescriptorField unitBox, ComboBoxDescriptorField typeBox, TextBoxStringField nameBox) {
			unitComboBoxField = unitBox;
			typeField = typeBox;
			nameField = nameBox;
		}

		/// <summary>
		/// Each property reads the control's current Left, so the value follows later layout
		/// changes instead of being captured at construction.
		/// </summary>
		public int UnitTextBoxLeft { get { return unitTextBoxField.Left; } }
		public int UnitComboBoxLeft { get { return unitComboBoxField.Left; } }
		public int VNameLeft { get { return vNameField.Left; } }
		public int INameLeft { get { return iNameField.Left; } }
		public int ModeTextBoxLeft { get { return modeTextBoxField.Left; } }
		public int ModeComboBoxLeft { get { return modeComboBoxField.Left; } }
		public int BaseLeft { get { return baseField.Left; } }
		public int SourceLeft { get { return sourceField.Left; } }
		public int ComplianceLeft { get { return complianceField.Left; } }
		public int FunctionLeft { get { return functionField.Left; } }
		public int NameLeft { get { return nameField.Left; } }
		public int DefinitionLeft { get { return definitionField.Left; } }
		public int OperationLeft { get { return operationField.Left; } }
		public int InputLeft { get { return inputField.Left; } }
		public int Output1Left { get { return output1Field.Left; } }
		public int Output2Left { get { return output2Field.Left; } }
		public int Output3Left { get { return output3Field.Left; } }
		public int Output4Left { get { return output4Field.Left; } }
		public int RuleLeft { get { return ruleField.Left; } }
		public int InputLabelLeft { get { return inputLabel.Left; } }
		public int TerminalLabelLeft { get { return terminalLabel.Left; } }
		public int AllCheckBoxLeft { get { return allCheckBox.Left; } }
		public int CommandLeft { get { return commandField.Left; } }
		public int ArgumentsLeft { get { return argumentsField.Left; } }
		public int CommentCheckBoxLeft { get { return commentCheckBox.Left; } }
		public int TypeLeft { get { return typeField.Left; } }
	}

	/// <summary>
	/// Mediates between the frequency sequence (the model) and the gui's editor rows (the view),
	/// handling the gui's add, delete and sort requests. Row i always edits frequencies[i], so
	/// every change is made to both lists at the same index.
	/// </summary>
	public class FreqParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging {
		private IFrequencyScriptSequence frequencies;
		private ICvSweepSignalSourceSetupUI gui;
		private IFrequencyParamEditorCollection editors;
		private IItemizer itemizer;
		private IMessenger messenger;
		/// <summary>
		/// Null until SetKeypad is called; rows created before then receive a null keypad.
		/// </summary>
		private NumericKeyPad keypad;

		/// <summary>
		/// Either argument being null throws ArgumentNullException before any event is wired. The
		/// default itemizer and messenger are created before Synchronize so that rows added during
		/// construction already get them.
		/// </summary>
		public FreqParamCollectionEditController(IFrequencyScriptSequence frequencies, ICvSweepSignalSourceSetupUI gui)
			: base(frequencies) {
				if (frequencies == null || gui == null)
					throw new ArgumentNullException();

				this.frequencies = frequencies;
				this.gui = gui;
				this.gui.AddItem += this.AddItem;
				this.gui.DeleteItem += this.DeleteItem;
				this.gui.SortItem += this.SortItem;

				this.editors = gui.Editors;
				this.editors.Item_Clicked += HandleItemSelected;

				this.itemizer = new ItemizerBase();
				this.messenger = new MessageDialog();
				Synchronize();
		}

		/// <summary>
		/// Pushes the itemizer to every existing row as passed, then stores it for rows created
		/// later; a null argument is stored as a new ItemizerBase.
		/// </summary>
		public void SetItemizer(IItemizer itemizer) {
			foreach (IItemizing e in editors)
				e.SetItemizer(itemizer);
			this.itemizer = itemizer == null ? new ItemizerBase() : itemizer;
		}

		/// <summary>
		/// Same pattern as SetItemizer: existing rows get the argument as passed, and later rows
		/// get it or a new MessageDialog when it is null.
		/// </summary>
		public void SetMessenger(IMessenger messenger) {
			foreach (IMessaging e in editors)
				e.SetMessenger(messenger);
			this.messenger = messenger == null ? new MessageDialog() : messenger;
		}

		/// <summary>
		/// The loop casts each row to FrequencyParamEditor. The stored keypad, even null, is what
		/// later-added rows receive.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad) {
			foreach (FrequencyParamEditor e in editors)
				e.SetKeypad(keypad);
			this.keypad = keypad;
		}

		/// <summary>
		/// Replaces the edited sequence: the old one is passed to RemoveAutoRef before the new one
		/// goes to AddAutoRef, and then the rows are rebuilt against it.
		/// </summary>
		public void Synchronize(IFrequencyScriptSequence frequencies) {
			if (frequencies == null)
				throw new ArgumentNullException();

			RemoveAutoRef(this.frequencies);
			AddAutoRef(this.frequencies = frequencies);

			Synchronize();
		}

		/// <summary>
		/// Matches the row count to the sequence count. The first min(n, rows) rows are reused with
		/// fresh proxies and cleared selection. Missing rows are appended with the current
		/// itemizer, messenger and keypad, or surplus rows are removed. No row is selected
		/// afterwards.
		/// </summary>
		private void Synchronize() {
			int i = 0;
			var n = frequencies.Count;
			var m = Math.Min(n, editors.Count);
			for (; i < m; ++i) {
				this.editors[i].Proxy = new FreqParamProxy(this.frequencies[i]);
				this.editors[i].Selected = false;
			}
			if (i < n)
				for (; i < n; ++i) {
					var index = editors.Add(new FreqParamProxy(frequencies[i]));
					this.editors[index].SetItemizer(itemizer);
					this.editors[index].SetMessenger(messenger);
					this.editors[index].SetKeypad(keypad);
				}
			else while (editors.Count > m)
					this.editors.RemoveAt(i);
			// Passing -1 means nothing is selected, which disables delete, up and down.
			UpdateCollectionOperabilities(-1);
		}

		/// <summary>
		/// Fired when a row is clicked or entered; the row's position becomes the selection used to
		/// enable the buttons.
		/// </summary>
		private void HandleItemSelected(object sender, ParamEditEventArgs e) {
			this.UpdateCollectionOperabilities(this.editors.IndexOf(e.Target));
		}

		/// <summary>
		/// Creates a new entry in the sequence first and wraps it, so the new row's index equals
		/// the new entry's index. Focus then moves to the row, and it counts as selected.
		/// </summary>
		private void AddItem(object sender, ParamEditEventArgs e) {
			var index = this.editors.Add(new FreqParamProxy(this.frequencies.Add()));
			this.editors[index].SetItemizer(itemizer);
			this.editors[index].SetMessenger(messenger);
			this.editors[index].SetKeypad(keypad);
			this.editors[index].Focus();
			this.UpdateCollectionOperabilities(index);
		}

		/// <summary>
		/// Acts only on the first selected row. Focus moves to a neighbour before removal: the
		/// previous row, or the next row when deleting row 0.
		/// </summary>
		private void DeleteItem(object sender, ParamEditEventArgs e) {
			int[] indices = this.editors.SelectedIndices;
			if (indices.Length < 1)
				return;

			var i = indices[0];
			if (i > 0)
				this.editors[i - 1].Focus();
			if (i == 0 && this.editors.Count > 1)
				this.editors[i + 1].Focus();
			// The entry is removed from the model before the row, keeping both lists the same
			// length.
			this.frequencies.Remove(this.frequencies[i]);
			this.editors.RemoveAt(i);
			// The new selection is the previous row, or row 0 if the first row was deleted and
			// rows remain. For example, deleting row 2 of 4 selects row 1. Deleting the only row
			// gives -1, which disables delete, up and down.
			this.UpdateCollectionOperabilities(i == 0 && this.editors.Count > 0 ? i : i - 1);
		}

		/// <summary>
		/// Moves the first selected entry one step in the model and its row the same step in the
		/// view; requests at the top (Up) or bottom (Down) edge are ignored.
		/// </summary>
		private void SortItem(object sender, ParamEditSortEventArgs e) {
			int[] indices = this.editors.SelectedIndices;
			if (indices.Length < 1)
				return;

			var i = indices[0];
			if (e.Direction == ParamEditSortEventArgs.SortDirection.Up && i > 0) {
				this.frequencies.Move(this.frequencies[i], -1);
				this.editors.MoveTo(i, i - 1);
				this.UpdateCollectionOperabilities(i - 1);
			} else if (e.Direction == ParamEditSortEventArgs.SortDirection.Down && i < this.editors.Count - 1) {
				this.frequencies.Move(this.frequencies[i], +1);
				this.editors.MoveTo(i, i + 1);
				this.UpdateCollectionOperabilities(i + 1);
			}
		}

		/// <summary>
		/// Add depends only on the sequence being below MaxCount. The other three buttons need a
		/// valid selection: Delete needs more than MinCount entries, and Up and Down need a
		/// neighbour on that side. For 3 rows with row 2 selected, Up is enabled and Down is
		/// disabled.
		/// </summary>
		private void UpdateCollectionOperabilities(int selected) {
			gui.Add_Enabled = frequencies.Count < frequencies.MaxCount;
			if (selected < 0 || selected >= editors.Count) {
				gui.Delete_Enabled = false;
				gui.Up_Enabled = false;
				gui.Down_Enabled = false;
				return;
			}

			gui.Delete_Enabled = frequencies.Count > frequencies.MinCount;
			gui.Up_Enabled = editors.Count > 1 && selected > 0;
			gui.Down_Enabled = editors.Count > 1 && selected < editors.Count - 1;
		}
	}

	/// <summary>
	/// Exposes one ICmuFrequencyScript entry to an editor row; reads and writes go straight to that
	/// entry.
	/// </summary>
	public class FreqParamProxy : ParamProxy {
		private ICmuFrequencyScript setup;

		public FreqParamProxy(ICmuFrequencyScript setup)
			: base(setup) {
				if (setup == null)
					throw new ArgumentNullException();

				this.setup = setup;
		}

		public IQualifiedDouble Frequency { get { return this.setup.Frequency; } set { this.setup.Frequency = value; } }
		public string FrequencyScript { get { return this.setup.FrequencyScript; } set { this.setup.FrequencyScript = value; } }

		/// <summary>
		/// Builds a new NumericProxy on every read, binding the setter, getter, script accessors,
		/// candidate list and unit name of this entry.
		/// </summary>
		public INumericProxy FrequencyProxy {
			get {
				return new NumericProxy(this.SetFreqValue,
					this.GetFreqValue,
					this.SetFreqScript,
					this.GetFreqScript,
					this.GetFreqCandidates,
					this.GetFreqUnit);
			}
		}

		protected void SetFreqValue(IQualifiedDouble value) {
			setup.Frequency = value;
		}

		protected IQualifiedDouble GetFreqValue() {
			return setup.Frequency;
		}

		protected void SetFreqScript(string text) {
			setup.FrequencyScript = text;
		}

		protected string GetFreqScript() {
			return setup.FrequencyScript;
		}

		/// <summary>
		/// Offers the entry's Frequencies array as the candidate values.
		/// </summary>
		protected IQualifiedDouble[] GetFreqCandidates() {
			return setup.Frequencies;
		}

		protected string GetFreqUnit() {
			return PhysicalUnit.Frequency.ToString();
		}
	}

	/// <summary>
	/// One row of the frequency list: a radio button marking selection and a numeric text box bound
	/// to a FreqParamProxy. It raises item-clicked and edit-menu requests for its owner.
	/// </summary>
	public class FrequencyParamEditor : ParamEditor, IFreqParamEditor, IFreqParamEditorManipulator, IFreqParamEditorEvent, IItemizing, IMessaging {
		private FreqParamProxy proxy;

		public FrequencyParamEditor() {
			InitializeComponent();
			this.selectedRadioButton.Click += this.HandleSelectionClicked;
		}

		public FrequencyParamEditor(FreqParamProxy argProxy) : this() {
			Proxy = argProxy;
		}

		/// <summary>
		/// Selection state lives in the radio button, so setting it also updates what the user
		/// sees.
		/// </summary>
		public override bool Selected { get { return selectedRadioButton.Checked; } set { selectedRadioButton.Checked = value; } }

		public string Frequency { get { return this.freqTextBox.Text; } set { freqTextBox.Text = value; } }

		/// <summary>
		/// Setting the proxy also binds the text box coordinator to that proxy's FrequencyProxy, so
		/// a null value throws.
		/// </summary>
		public FreqParamProxy Proxy {
			get { return this.proxy; }
			set { this.proxy = value; this.freqTextBox.Coordinator.Proxy = value.FrequencyProxy; }
		}

		public void SetItemizer(IItemizer itemizer) {
			this.freqTextBox.Coordinator.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger) {
			this.freqTextBox.Coordinator.Messenger = messenger;
		}

		public void SetKeypad(NumericKeyPad keypad) {
			this.freqTextBox.Coordinator.SetKeypad(keypad);
		}

		/// <summary>
		/// stateList supplies the edit-menu states passed to listeners; userAccountState chooses
		/// between the operator and normal variants.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest { add { editMenuChangeRequest += value; } remove { editMenuChangeRequest -= value; } }
		private MenuStateList.UserAccountState userAccountState;
		/// <summary>
		/// Stores the account state and notifies listeners only if there are any. Operator accounts
		/// always get the operator menu state. Other accounts get the normal state only while the
		/// text box has focus, because the else belongs to the inner if.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState) {
			this.userAccountState = userState;
			if (editMenuChangeRequest != null)
			if (userAccountState == MenuStateList.UserAccountState.Operator)
				editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this.freqTextBox);
			else if (freqTextBox.Focused)
				editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.freqTextBox);
		}

		private void HandleSelectionClicked(object sender, EventArgs e) {
			OnItemClicked(new ParamEditEventArgs(this));
		}

		/// <summary>
		/// Entering the text box both marks this row as the selection and requests the edit menu
		/// for the account state, whether or not the box reports focus.
		/// </summary>
		private void editor_Enter(object sender, EventArgs e) {
			OnItemClicked(new ParamEditEventArgs(this));
			if (editMenuChangeRequest != null)
			if (userAccountState == MenuStateList.UserAccountState.Operator)
				editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this.freqTextBox);
			else
				editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.freqTextBox);
		}

		/// <summary>
		/// Raises the normal menu state only when the box still reports focus during Leave.
		/// </summary>
		private void freqTextBox_Leave(object sender, EventArgs e) {
			if (freqTextBox.Focused && editMenuChangeRequest != null) {
				editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.freqTextBox);
			}
		}

		private IContainer components = null;
		private RadioButton selectedRadioButton;
		private TextBoxNumericField freqTextBox;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the row: a 14x25 radio button at the left and a 104-pixel text box at x = 20 that
		/// stretches with the row width. The text box's Enter and Leave events are wired here to
		/// the menu handlers.
		/// </summary>
		private void InitializeComponent() {
			this.selectedRadioButton = new RadioButton();
			this.freqTextBox = new TextBoxNumericField();
			this.SuspendLayout();
			//
			// selectedRadioButton
			//
			this.selectedRadioButton.ImeMode = ImeMode.NoControl;
			this.selectedRadioButton.Location = new Point(0, 0);
			this.selectedRadioButton.Name = "selectedRadioButton";
			this.selectedRadioButton.Size = new Size(14, 25);
			this.selectedRadioButton.TabIndex = 1;
			this.selectedRadioButton.Click += new EventHandler(this.HandleSelectionClicked);
			//
			// freqTextBox
			//
			this.freqTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.freqTextBox.BorderStyle = BorderStyle.Fixed3D;
			this.freqTextBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.freqTextBox.Location = new Point(20, 2);
			this.freqTextBox.Name = "freqTextBox";
			this.freqTextBox.ReadOnly = false;
			this.freqTextBox.Size = new Size(104, 24);
			this.freqTextBox.TabIndex = 9;
			this.freqTextBox.ToggledNumericKeyPadButton = false;
			this.freqTextBox.Enter += new EventHandler(this.editor_Enter);
			this.freqTextBox.Leave += new EventHandler(this.freqTextBox_Leave);
			//
			// FrequencyParamEditor
			//
			this.Controls.Add(this.freqTextBox);
			this.Controls.Add(this.selectedRadioButton);
			this.Name = "FrequencyParamEditor";
			this.Size = new Size(128, 28);
			this.ResumeLayout(false);
		}
	}
}
