/*
 * Drives the matrix setup page and the matrix operation window through their own controls, as a
 * user would, and checks that each action reaches the setup objects behind them. Both tests attach
 * a Messages messenger and require it to stay empty. Modal dialogs and message boxes are answered
 * by timer callbacks queued before the click that opens them. Protected event methods and private
 * menu fields are reached by reflection in Invoke and Menu.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Xunit;
using Swm = Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    public class MatrixTests
    {
        [Fact]
        public void SetupPageAddsDeletesAndMovesConnectionRows()
        {
            MatrixTestSetup setup = new MatrixTestSetup();
            // The test relies on the provider creating a MatrixSetupEditor bound to this setup, so
            // edits in its rows land in setup.Sequence.
            MatrixSetupEditor editor = (MatrixSetupEditor)new MatrixSetupEditorProvider().Create(setup);
            Messages messages = new Messages();
            // The messenger is set before any edit so that an error raised while adding or editing
            // rows is kept in messages.Texts, which the test requires to stay empty.
            editor.SetMessenger(messages);
            // Hosting creates the handles and layout the rows need; the using block disposes the
            // form at the end.
            using (Form form = Ui.Host(editor.Gui))
            {
                Button add = Ui.Find<Button>(editor.Gui, "button_Add");
                add.PerformClick();
                add.PerformClick();
                // DoEvents lets the queued work of the two Add clicks run before the rows and the
                // sequence are counted.
                Application.DoEvents();
                Assert.Empty(messages.Texts);
                Assert.Equal(2, setup.Sequence.Count);
                // Rows are found by name anywhere in the editor's tree; the test takes the first
                // match as the editor for Sequence[0] and the second for Sequence[1].
                Control[] rows = editor.Gui.Controls.Find("MatrixConnectionParamEditor", true);
                Ui.Type((TextBoxNumericField)rows[0].Controls.Find("textBox_Output1", true)[0], "5");
                Ui.Type((TextBoxNumericField)rows[1].Controls.Find("textBox_Output1", true)[0], "7");
                // The typed 5 is read back through the instruction's definition as a multi-outputs
                // parameter, at output index 0.
                Assert.Equal(5, ((Swm.IMatrixMultiOutputsParameter)setup.Sequence[0].Definition)[0].Value.Value);

                // The added row is the selected one: move it up, the sequence follows.
                Swm.IMatrixInstruction second = setup.Sequence[1];
                // Up moves the selected row, the one added last and holding 7, to the top, so the
                // same instruction object is now Sequence[0].
                Ui.Find<Button>(editor.Gui, "button_Up").PerformClick();
                Assert.Same(second, setup.Sequence[0]);
                Assert.Equal(7, ((Swm.IMatrixMultiOutputsParameter)setup.Sequence[0].Definition)[0].Value.Value);

                // Delete the moved row: the other one, holding 5, remains.
                Ui.Find<Button>(editor.Gui, "button_Delete").PerformClick();
                // DoEvents runs the work queued by Delete before the count drops from 2 to 1.
                Application.DoEvents();
                Assert.Equal(1, setup.Sequence.Count);
                Assert.Equal(5, ((Swm.IMatrixMultiOutputsParameter)setup.Sequence[0].Definition)[0].Value.Value);

                // A choice made with the keyboard in the choose-only operation list (Down, Down, Enter) is stored.
                ComboBox operation = Ui.Find<ComboBoxDescriptorField>(editor.Gui, "comboBox_Operation").Controls.OfType<ComboBox>().Single();
                string before = setup.Sequence[0].Instruction.Name;
                foreach (Keys key in new[] { Keys.Down, Keys.Down, Keys.Enter })
                    Invoke(operation, "OnKeyDown", new KeyEventArgs(key));
                Assert.NotEqual(before, operation.Text);
                Assert.Equal(operation.Text, setup.Sequence[0].Instruction.Name);
                Assert.Empty(messages.Texts);
            }
        }

        [Fact]
        public void OperationWindowConnectsDisconnectsAndEditsGroupsAndPortNames()
        {
            MatrixManipulation matrix = new MatrixManipulation();
            MatrixOperationCoordinator coordinator = new MatrixOperationCoordinator(matrix);
            Messages messages = new Messages();
            coordinator.SetMessenger(messages);
            Form form = coordinator.Form;
            // The coordinator is made operable before the form is shown; Dispose in the finally
            // block releases it even when an assert fails.
            coordinator.SetOperability(true);
            try
            {
                form.Show();
                Application.DoEvents();

                // Click switch 3 of IN1: the live setup holds the connection; Set applies it to the
                // instrument, so reading the instrument back restores it after the switch is opened again.
                MatrixOperationSwitchEditor row = Ui.Descendants(form).OfType<MatrixOperationSwitchEditor>().First(e => e.Index == 0);
                Action clickSwitch3 = () =>
                {
                    // The point x = 32 * 2 + 16 = 80, y = 16 is the middle of the third 32-pixel
                    // cell, which the asserts below treat as switch 3.
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 32 * 2 + 16, 16, 0);
                    Invoke(row, "OnMouseDown", click);
                    // Press and release are raised in that order, as a real click delivers them.
                    Invoke(row, "OnMouseUp", click);
                };
                clickSwitch3();
                Assert.Equal(new[] { 3 }, matrix.Fixture.Preset.Inputs[0].Outputs);
                Assert.Equal(new[] { 3 }, row.Outputs);
                // Set sends the connection to the instrument, so the second click opens the switch
                // only in the live setup and Update can restore it.
                Ui.Find<Button>(form, "buttonSet").PerformClick();
                clickSwitch3();
                Assert.Empty(matrix.Fixture.Preset.Inputs[0].Outputs);
                Ui.Find<Button>(form, "buttonUpdate").PerformClick();
                Assert.Equal(new[] { 3 }, matrix.Fixture.Preset.Inputs[0].Outputs);
                Assert.Equal(new[] { 3 }, row.Outputs);

                // Disconnect all opens the instrument's switches: read back, the shown setup is clear.
                Ui.Find<Button>(form, "buttonDisconnectAll").PerformClick();
                Ui.Find<Button>(form, "buttonUpdate").PerformClick();
                Assert.Empty(matrix.Fixture.Preset.Inputs[0].Outputs);
                Assert.Empty(row.Outputs);

                // Store the live setup in the shown group, then recall Preset1 from the list.
                Ui.Find<Button>(form, "setupStoreButton").PerformClick();
                Application.DoEvents();
                // Storing appends Setup1 after the group's Preset1 and Preset2.
                Assert.Equal(new[] { "Preset1", "Preset2", "Setup1" }, matrix.Presets.EffectiveList.Sequence.ToArray().Select(p => p.Profile.Name));
                // The list view is searched inside the list control so that its own view is the
                // first match.
                ListView presets = Ui.Find<ListView>(Ui.Find<Control>(form, "matrixOperationListUI"), "matrixOperationListView");
                Assert.Equal(3, presets.Items.Count);
                presets.Items[0].Selected = true;
                Ui.Find<Button>(form, "setupRecallButton").PerformClick();
                Assert.Equal("Preset1", matrix.Fixture.Preset.Profile.Name);
                // Recalled Preset1 connects IN2, input index 1, to output 2.
                Assert.Equal(new[] { 2 }, matrix.Fixture.Preset.Inputs[1].Outputs);

                // Add a group, rename it, duplicate the first group.
                MatrixOperationListSetUI listSet = Ui.Descendants(form).OfType<MatrixOperationListSetUI>().First();
                // The name answer is queued before the menu click because the name dialog is modal
                // and blocks PerformClick until it closes.
                Answer("New Group");
                Menu(listSet, "menuAddGroup");
                Assert.Equal("New Group", matrix.Presets.EffectiveList.Name);
                Answer("Renamed");
                Menu(listSet, "menuRenameGroup");
                Assert.Equal(new[] { "Group1", "Group2", "Renamed" }, matrix.Presets.Enumerate().Select(l => l.Name));
                // The first group is made effective directly, so Duplicate copies Group1.
                matrix.Presets.EffectiveList = matrix.Presets.Enumerate()[0];
                // Null keeps the proposed name, which turns out to be "Copy of Group1".
                Answer(null);
                Menu(listSet, "menuDuplicateGroup");
                IMatrixPresetList copy = matrix.Presets.EffectiveList;
                Assert.Equal("Copy of Group1", copy.Name);
                Assert.Equal(new[] { "Preset1", "Preset2", "Setup1" }, copy.Sequence.ToArray().Select(p => p.Profile.Name));

                // Organize: a double click below the left list's rows edits nothing; move (not copy) Preset1 of
                // Group1 (left) to the copy (right, the shown group); the name clash is confirmed with the .resx text.
                string caption = null;
                // Errors and the caption are caught inside the dialog callback and asserted after
                // the dialog closes.
                Exception doubleClickBelowTheRows = null;
                Ui.OnNextDialog(dialog =>
                {
                    Control left = Ui.Find<Control>(dialog, "matrixOperationListL");
                    ListView leftList = Ui.Find<ListView>(left, "matrixOperationListView");
                    // A double click carries no position, so the cursor is first put 5 pixels
                    // above the list's bottom edge, below its rows.
                    Cursor.Position = leftList.PointToScreen(new System.Drawing.Point(10, leftList.ClientSize.Height - 5));
                    try { Invoke(leftList, "OnDoubleClick", EventArgs.Empty); }
                    catch (Exception e) { doubleClickBelowTheRows = e; }
                    leftList.Items[0].Selected = true;
                    Ui.Find<CheckBox>(dialog, "copyCheckBox").Checked = false;
                    // The message box answer is queued before moveRight, the click that raises the
                    // name-clash prompt.
                    OnNextMessage(box => { caption = box.Text; Ok(box); });
                    Ui.Find<Button>(dialog, "moveRightButton").PerformClick();
                    Ui.Find<Button>(dialog, "closeButton").PerformClick();
                });
                Menu(listSet, "menuOrganizeGroup");
                Assert.Null(doubleClickBelowTheRows);
                Assert.Equal("Overwrite Setup", caption);
                // Moving, not copying, removes Preset1 from Group1; the copy still lists three
                // setups because the clash overwrites its Preset1 instead of adding a second.
                Assert.Equal(new[] { "Preset2", "Setup1" }, matrix.Presets.Enumerate()[0].Sequence.ToArray().Select(p => p.Profile.Name));
                Assert.Equal(new[] { "Preset1", "Preset2", "Setup1" }, copy.Sequence.ToArray().Select(p => p.Profile.Name));

                // Rename output port 2.
                MatrixOperationOutputPort port = Ui.Descendants(form).OfType<MatrixOperationOutputPort>().First(p => p.PortNo == 2);
                Answer("DUT gate");
                Invoke(Ui.Find<Label>(port, "label"), "OnClick", EventArgs.Empty);
                // Port numbers start at 1 and OutputNames at 0, so port 2 is OutputNames[1].
                Assert.Equal("DUT gate", matrix.Fixture.Preset.OutputNames[1]);
                Assert.Equal("DUT gate", port.PortName);
                Assert.Empty(messages.Texts);
            }
            finally
            {
                coordinator.Dispose();
            }
        }

        // Types the name (null keeps the proposed one) into the next name dialog and presses OK.
        private static void Answer(string name)
        {
            Ui.OnNextDialog(dialog =>
            {
                if (name != null)
                    Ui.Type(Ui.Find<TextBoxStringField>(dialog, "textBoxString"), name);
                Ui.Find<Button>(dialog, "buttonOK").PerformClick();
            });
        }

        // Runs the action on the next message box once it shows.
        private static void OnNextMessage(Action<Form> action)
        {
            // A Windows Forms timer ticks on the UI thread even inside the message box's modal
            // loop, polling every 50 ms until the box shows.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The newest visible form whose type name contains MessageBox is taken as the box.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return;
                timer.Stop();
                // The timer is stopped and disposed before acting, so it handles one box only.
                timer.Dispose();
                action(box);
            };
            timer.Start();
        }

        private static void Ok(Form box)
        {
            // First throws when the box has no button showing exactly "OK".
            Ui.Descendants(box).OfType<Button>().First(b => b.Text == "OK").PerformClick();
        }

        // Clicks the named item of a control's menu, as choosing it does.
        private static void Menu(Control owner, string item)
        {
            ((MenuItem)owner.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).PerformClick();
            Application.DoEvents();
        }

        // Raises a control's protected event method (a mouse press, a click) as the window system does.
        private static void Invoke(Control control, string method, EventArgs e)
        {
            // The method is matched on the exact runtime type of e, so MouseEventArgs selects
            // OnMouseDown(MouseEventArgs); an exception from the handler arrives wrapped in
            // TargetInvocationException.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }
    }
}
