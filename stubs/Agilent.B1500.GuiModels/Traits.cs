// Stand-in for the GUI framework's Agilent.B1500.GuiModels look-and-feel traits (fonts and colours applied to standard controls).
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    // The shared field font of the setup editors.
    internal static class TraitFonts
    {
        public static Font Regular { get { return new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point); } }
        public static Font Bold { get { return new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point); } }
    }

    // A push button of the editors (e.g. "Apply").
    public class ButtonTraits
    {
        public void ApplyTo(Button button)
        {
            if (button == null) return;
            button.Font = TraitFonts.Regular;
            button.FlatStyle = FlatStyle.Standard;
            button.BackColor = SystemColors.Control;
            button.ForeColor = SystemColors.ControlText;
            button.UseVisualStyleBackColor = true;
        }
    }

    // A banner button: a flat, dark strip with a bold caption.
    public class BannerTraits
    {
        public void ApplyTo(Button button)
        {
            if (button == null) return;
            button.Font = TraitFonts.Bold;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.BackColor = Color.FromArgb(0, 51, 102);
            button.ForeColor = Color.White;
            button.UseVisualStyleBackColor = false;
        }
    }

    // The caption label of a field.
    public class FieldLabelTraits
    {
        public void ApplyTo(Label label)
        {
            if (label == null) return;
            label.Font = TraitFonts.Regular;
        }
    }

    // The page tabs of a setup editor.
    public class TabControlTraits
    {
        public void ApplyTo(TabControl tabControl)
        {
            if (tabControl == null) return;
            tabControl.Font = TraitFonts.Regular;
            tabControl.SizeMode = TabSizeMode.Normal;
        }
    }

    // Base of the text field traits; subclasses add images and alignments.
    public class TextFieldTraits
    {
        protected TextFieldTraits() { }
    }
}
