/*
 * Keeps an ALWG data object and its editor pane in step. The constructor binds the data to the
 * pane, takes a text snapshot of it and only then subscribes to the pane's events. Each handler
 * reads the pane's text, checks it and writes it into the pattern list or a channel's sequence. It
 * then redisplays the stored values and compares a fresh snapshot with the first one to set the
 * pane's Modified flag. Renames and deletes are carried into every channel sequence, so the
 * sequences follow the pattern list. Errors go to the messenger when one is set and are rethrown
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor
{
    /// <summary>
    /// Binds an ALWG data object to the editor pane of the ALWG dialog. Each committed edit in the
    /// pane is written straight into the data: patterns are added, deleted, renamed and given new
    /// points, and each channel's pattern sequence is replaced. The pane's Modified flag tells
    /// whether the data now differs from its state when the controller was created.
    /// </summary>
    public class AlwgEditor : MultiAutoRefHolder, IItemizing, IMessaging
    {
        /// <summary>
        /// The data being edited; every handler writes into it directly, with no separate copy to
        /// commit or discard.
        /// </summary>
        private readonly IAlwgData data;
        private readonly AlwgEditorUI ui;
        /// <summary>
        /// Snapshot taken in the constructor; UpdateModified compares later snapshots against it,
        /// so undoing an edit by hand clears Modified again.
        /// </summary>
        private readonly string initialState;
        private IItemizer itemizer = null;
        private IMessenger messenger = null;

        public AlwgEditor(IAlwgData argData, AlwgEditorUI argUI)
        {
            if (argData == null || argUI == null)
            {
                throw new ArgumentNullException();
            }
            // The assigned value is also the argument passed to AddAutoRef.
            AddAutoRef(data = argData);
            ui = argUI;
            // The pane gets the data before the snapshot and before any handler is attached, so
            // the form's accessors can reach it at once.
            ui.Data = data;
            initialState = Snapshot();

            // Handlers are attached only after the snapshot, and the pane's own setters below
            // raise no events, so construction triggers no edits.
            ui.PatternSelected += new EventHandler(ui_PatternSelected);
            ui.PatternAddRequested += new EventHandler(ui_PatternAddRequested);
            ui.PatternDeleteRequested += new EventHandler(ui_PatternDeleteRequested);
            ui.PatternNameEdited += new EventHandler(ui_PatternNameEdited);
            ui.PatternPointsEdited += new EventHandler(ui_PatternPointsEdited);
            ui.ChannelSelected += new EventHandler(ui_ChannelSelected);
            ui.SequenceEdited += new EventHandler(ui_SequenceEdited);
            ui.ReloadRequested += new EventHandler(ui_ReloadRequested);

            // Reload fills both lists; on a fresh pane nothing is selected yet, so both indices
            // stay -1 and the first pattern and channel are selected explicitly afterwards.
            Reload();
            if (data.PatternList.Count > 0)
            {
                // Setting the index raises no PatternSelected event because the pane silences
                // events inside its setters, so ShowPattern is called directly.
                ui.SelectedPatternIndex = 0;
                ShowPattern();
            }
            if (data.PatternSequenceList.Count > 0)
            {
                ui.SelectedChannelIndex = 0;
                ShowSequence();
            }
        }

        #region IItemizing, IMessaging

        public void SetItemizer(IItemizer argItemizer)
        {
            itemizer = argItemizer;
        }

        public void SetMessenger(IMessenger argMessenger)
        {
            messenger = argMessenger;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate with the same target and method compares equal to the subscribed
                // one, so each line removes the handler attached in the constructor.
                ui.PatternSelected -= new EventHandler(ui_PatternSelected);
                ui.PatternAddRequested -= new EventHandler(ui_PatternAddRequested);
                ui.PatternDeleteRequested -= new EventHandler(ui_PatternDeleteRequested);
                ui.PatternNameEdited -= new EventHandler(ui_PatternNameEdited);
                ui.PatternPointsEdited -= new EventHandler(ui_PatternPointsEdited);
                ui.ChannelSelected -= new EventHandler(ui_ChannelSelected);
                ui.SequenceEdited -= new EventHandler(ui_SequenceEdited);
                ui.ReloadRequested -= new EventHandler(ui_ReloadRequested);
            }
            base.Dispose(disposing);
        }

        #region Showing the data

        /// <summary>
        /// Refills both lists from the data, keeping the selections where they still exist.
        /// </summary>
        private void Reload()
        {
            // Indices are read before the lists are refilled, because clearing a list resets its
            // selection.
            int pattern = ui.SelectedPatternIndex;
            int channel = ui.SelectedChannelIndex;

            ui.SetPatternNames(GetPatternNames());
            // Clamps the old selection to the new length: with index 3 and two patterns left it
            // becomes 1; with no patterns, or none selected before, it stays -1 and the fields are
            // cleared.
            ui.SelectedPatternIndex = Math.Min(pattern, data.PatternList.Count - 1);
            ShowPattern();

            IAlwgPatternSequenceList sequences = data.PatternSequenceList;
            string[] channels = new string[sequences.Count];
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = sequences[i].ChannelName;
            }
            ui.SetChannelNames(channels);
            ui.SelectedChannelIndex = Math.Min(channel, channels.Length - 1);
            ShowSequence();

            // Reload is the common tail of delete, rename and import, so it also refreshes
            // Modified.
            UpdateModified();
        }

        private void ShowPattern()
        {
            IAlwgPattern pattern = GetPattern(ui.SelectedPatternIndex);
            ui.SelectedPattern = pattern;
            // With no valid selection the fields are emptied and disabled, so no edit can be
            // committed without a pattern.
            ui.PatternFieldsEnabled = (pattern != null);
            ui.PatternName = (pattern != null) ? pattern.Name : string.Empty;
            ui.PatternPoints = (pattern != null) ? FormatPoints(pattern.Times, pattern.Voltages) : string.Empty;
        }

        private void ShowSequence()
        {
            IAlwgPatternSequence sequence = GetSequence(ui.SelectedChannelIndex);
            ui.SequenceFieldEnabled = (sequence != null);
            ui.SequenceText = (sequence != null) ? JoinLines(sequence.PatternNames) : string.Empty;
        }

        private void UpdateModified()
        {
            // Text comparison: the flag is true only when some name, point, channel or sequence
            // entry now formats differently from the start.
            ui.Modified = (Snapshot() != initialState);
        }

        #endregion

        #region Handlers of the pane

        private void ui_PatternSelected(object sender, EventArgs e)
        {
            ShowPattern();
        }

        private void ui_ChannelSelected(object sender, EventArgs e)
        {
            ShowSequence();
        }

        private void ui_ReloadRequested(object sender, EventArgs e)
        {
            Reload();
        }

        /// <summary>
        /// Adds a pattern under the first free name "PatternN" and selects it.
        /// </summary>
        private void ui_PatternAddRequested(object sender, EventArgs e)
        {
            // Tries Pattern1, Pattern2 and so on, stopping at the first unused name; with Pattern1
            // and Pattern3 present the new one is Pattern2.
            int number = 1;
            while (FindPattern("Pattern" + number) != null)
            {
                number++;
            }
            try
            {
                // When the messenger reports a failure, the code below still refreshes the list
                // from the data.
                data.PatternList.Add("Pattern" + number);
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
            ui.SetPatternNames(GetPatternNames());
            // Selects the last entry of the list; the index setter raises no event, so ShowPattern
            // must follow.
            ui.SelectedPatternIndex = data.PatternList.Count - 1;
            ShowPattern();
            UpdateModified();
        }

        /// <summary>
        /// Deletes the selected pattern and drops its name from every sequence.
        /// </summary>
        private void ui_PatternDeleteRequested(object sender, EventArgs e)
        {
            IAlwgPattern pattern = GetPattern(ui.SelectedPatternIndex);
            if (pattern == null)
            {
                return;
            }
            // The name is read before removal so the sequences can be cleaned with it.
            string name = pattern.Name;
            try
            {
                data.PatternList.Remove(pattern);
                // Runs only if Remove succeeded; each occurrence of the name is dropped from every
                // sequence.
                ReplaceInSequences(name, null);
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
            // Reload rather than ShowPattern because the list lost an entry; the clamped selection
            // moves to the pattern now at the same index, or the last one.
            Reload();
        }

        /// <summary>
        /// Renames the selected pattern; the sequences follow the new name. An empty or taken name
        /// is refused and the old name shown again.
        /// </summary>
        private void ui_PatternNameEdited(object sender, EventArgs e)
        {
            IAlwgPattern pattern = GetPattern(ui.SelectedPatternIndex);
            if (pattern == null)
            {
                return;
            }
            string oldName = pattern.Name;
            // Surrounding spaces are dropped; an unchanged name returns without Reload, so nothing
            // is redrawn.
            string newName = ui.PatternName.Trim();
            if (newName == oldName)
            {
                return;
            }
            try
            {
                // These checks throw so the refusal takes the same Notify path as errors from the
                // data; the name comparison is case-sensitive, so pattern1 is allowed beside
                // Pattern1.
                if (newName.Length == 0)
                {
                    throw new ArgumentException("A pattern name must not be empty.");
                }
                if (FindPattern(newName) != null)
                {
                    throw new ArgumentException("The pattern \"" + newName + "\" already exists.");
                }
                // The pattern is renamed before the sequences, so a failure in the setter leaves
                // both untouched.
                pattern.Name = newName;
                ReplaceInSequences(oldName, newName);
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
            // Reload refreshes the list entry and, after a refused name, puts the stored name back
            // in the field.
            Reload();
        }

        /// <summary>
        /// Writes the points text into the selected pattern; text that does not parse is refused
        /// and the pattern's points shown again.
        /// </summary>
        private void ui_PatternPointsEdited(object sender, EventArgs e)
        {
            IAlwgPattern pattern = GetPattern(ui.SelectedPatternIndex);
            if (pattern == null)
            {
                return;
            }
            try
            {
                double[] times;
                double[] voltages;
                // ParsePoints throws before either array is stored, so refused text leaves the
                // pattern's points unchanged; ShowPattern then replaces the text with the stored
                // points.
                ParsePoints(ui.PatternPoints, out times, out voltages);
                pattern.Times = times;
                pattern.Voltages = voltages;
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
            ShowPattern();
            UpdateModified();
        }

        /// <summary>
        /// Replaces the selected channel's sequence; every name must be a pattern of the data.
        /// </summary>
        private void ui_SequenceEdited(object sender, EventArgs e)
        {
            IAlwgPatternSequence sequence = GetSequence(ui.SelectedChannelIndex);
            if (sequence == null)
            {
                return;
            }
            try
            {
                // All names are checked before assignment, so one unknown name refuses the whole
                // edit and the stored sequence is shown again; a name may appear any number of
                // times.
                string[] names = SplitLines(ui.SequenceText);
                foreach (string name in names)
                {
                    if (FindPattern(name) == null)
                    {
                        throw new ArgumentException("The pattern \"" + name + "\" does not exist.");
                    }
                }
                sequence.PatternNames = names;
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
            ShowSequence();
            UpdateModified();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Returns null for -1 or any index past the end, which callers treat as no selection.
        /// </summary>
        private IAlwgPattern GetPattern(int index)
        {
            IAlwgPatternList patterns = data.PatternList;
            return (index >= 0 && index < patterns.Count) ? patterns[index] : null;
        }

        private IAlwgPatternSequence GetSequence(int index)
        {
            IAlwgPatternSequenceList sequences = data.PatternSequenceList;
            return (index >= 0 && index < sequences.Count) ? sequences[index] : null;
        }

        /// <summary>
        /// Linear, case-sensitive search by exact name; the first match is returned.
        /// </summary>
        private IAlwgPattern FindPattern(string name)
        {
            IAlwgPatternList patterns = data.PatternList;
            for (int i = 0; i < patterns.Count; i++)
            {
                if (patterns[i].Name == name)
                {
                    return patterns[i];
                }
            }
            return null;
        }

        private string[] GetPatternNames()
        {
            IAlwgPatternList patterns = data.PatternList;
            string[] names = new string[patterns.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = patterns[i].Name;
            }
            return names;
        }

        /// <summary>
        /// Renames a pattern in every sequence, or removes it when newName is null.
        /// </summary>
        private void ReplaceInSequences(string oldName, string newName)
        {
            IAlwgPatternSequenceList sequences = data.PatternSequenceList;
            for (int i = 0; i < sequences.Count; i++)
            {
                string[] names = sequences[i].PatternNames;
                // Sequences that lack the name, or have no names, are left as they are and not
                // reassigned.
                if (names == null || Array.IndexOf(names, oldName) < 0)
                {
                    continue;
                }
                // Example: A, B, A renamed from A to C gives C, B, C; with newName null it gives
                // just B.
                List<string> result = new List<string>();
                foreach (string name in names)
                {
                    if (name != oldName)
                    {
                        result.Add(name);
                    }
                    else if (newName != null)
                    {
                        result.Add(newName);
                    }
                }
                sequences[i].PatternNames = result.ToArray();
            }
        }

        /// <summary>
        /// Text form of all patterns and sequences, compared to tell whether the data changed.
        /// </summary>
        private string Snapshot()
        {
            // Each pattern gives a name line and a points line, and each sequence gives its
            // channel, a colon and its names; order counts, so reordering patterns also reads as a
            // change.
            StringBuilder text = new StringBuilder();
            IAlwgPatternList patterns = data.PatternList;
            for (int i = 0; i < patterns.Count; i++)
            {
                text.Append(patterns[i].Name).Append('\n');
                text.Append(FormatPoints(patterns[i].Times, patterns[i].Voltages)).Append('\n');
            }
            IAlwgPatternSequenceList sequences = data.PatternSequenceList;
            for (int i = 0; i < sequences.Count; i++)
            {
                text.Append(sequences[i].ChannelName).Append(':');
                text.Append(JoinLines(sequences[i].PatternNames)).Append('\n');
            }
            return text.ToString();
        }

        private void Notify(Exception ex)
        {
            // Without a messenger the exception goes back to the pane's event and leaves the
            // handler before it redisplays the data.
            if (messenger == null)
            {
                throw ex;
            }
            messenger.Notify(ex);
        }

        private static string FormatPoints(double[] times, double[] voltages)
        {
            StringBuilder text = new StringBuilder();
            // Pairs only as many points as the shorter array holds; null arrays give an empty
            // string.
            int count = (times != null && voltages != null) ? Math.Min(times.Length, voltages.Length) : 0;
            for (int i = 0; i < count; i++)
            {
                if (i > 0)
                {
                    text.Append("\r\n");
                }
                // The invariant culture keeps a dot as decimal mark so ParsePoints reads the text
                // back; "G" writes 1e-6 as 1E-06.
                text.Append(times[i].ToString("G", CultureInfo.InvariantCulture));
                text.Append(", ");
                text.Append(voltages[i].ToString("G", CultureInfo.InvariantCulture));
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads "time, voltage" lines (comma, space or tab separated); the times must start at
        /// zero or later and rise.
        /// </summary>
        private static void ParsePoints(string text, out double[] times, out double[] voltages)
        {
            string[] lines = SplitLines(text);
            times = new double[lines.Length];
            voltages = new double[lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {
                // Comma, space and tab all separate and empty pieces are dropped, so "1e-6, 0.5"
                // and "1e-6 0.5" both yield two values; a third value fails the line.
                string[] values = lines[i].Split(new char[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (values.Length != 2
                    || !double.TryParse(values[0], NumberStyles.Float, CultureInfo.InvariantCulture, out times[i])
                    || !double.TryParse(values[1], NumberStyles.Float, CultureInfo.InvariantCulture, out voltages[i]))
                {
                    throw new FormatException("Line " + (i + 1) + ": enter a time and a voltage, e.g. \"1e-6, 0.5\".");
                }
                if (times[i] < 0 || (i > 0 && times[i] <= times[i - 1]))
                {
                    throw new FormatException("Line " + (i + 1) + ": the times must start at 0 or later and rise.");
                }
            }
        }

        private static string[] SplitLines(string text)
        {
            List<string> lines = new List<string>();
            // Splitting on \n and trimming removes the \r of CRLF text; blank lines are skipped,
            // so line numbers in ParsePoints errors count only non-blank lines.
            foreach (string line in (text ?? string.Empty).Split('\n'))
            {
                string trimmed = line.Trim();
                if (trimmed.Length > 0)
                {
                    lines.Add(trimmed);
                }
            }
            return lines.ToArray();
        }

        private static string JoinLines(string[] names)
        {
            // CRLF matches the multiline text boxes, and SplitLines reads it back.
            return (names != null) ? string.Join("\r\n", names) : string.Empty;
        }

        #endregion
    }
}
