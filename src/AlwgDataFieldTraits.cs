/*
 * Supplies text-field traits with two shared images, a numeric keypad picture taken from the GUI
 * models assembly and an editor picture from this assembly, each paired with a fixed alignment.
 * Both bitmaps are loaded in the static constructor, and every instance returns those same
 * objects.
 */
using System.Reflection;
using System.Drawing;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class AlwgDataFieldTraits : TextFieldTraits
    {
        // embedded resource
        private static Image editorImage;
        private static Image keypadImage;
        /// <summary>
        /// Runs once before the type is first used, so all instances share the two loaded bitmaps.
        /// </summary>
        static AlwgDataFieldTraits()
        {            
            // keypad image
            Assembly modelsAssembly = Assembly.GetAssembly(typeof(TextFieldTraits));
            keypadImage = new Bitmap(modelsAssembly.GetManifestResourceStream("Agilent.B1500.GuiModels.NumericKeyPad.bmp"));           

            // editor image
            Assembly assemblyThis = Assembly.GetAssembly(typeof(AlwgDataFieldTraits));
            editorImage = new Bitmap(assemblyThis.GetManifestResourceStream("Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor.bmp"));
        }

        public AlwgDataFieldTraits()
            : base()
        {        
        }          
       
        /// >The click image on the TextBox field.
        public Image KeypadImage
        {
            get
            {
                return keypadImage;
            }
        }

        /// >The click image position on the TextBox field.
        public ContentAlignment KeypadImageAlign
        {
            get
            {
                return ContentAlignment.BottomRight;
            }
        }

        /// <summary>
        /// Returns the shared bitmap rather than a copy, so disposing it would affect every
        /// instance.
        /// </summary>
        public Image EditorImage
        {
            get
            {
                return editorImage;
            }
        }

        public ContentAlignment EditorImageAlign
        {
            get
            {
                return ContentAlignment.BottomCenter;
            }
        }

    }
}
