using System;
using System.Windows.Forms;
using Agilent.B1500.Test.Methods.PrimitiveTest;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// The start: does the part of the host program that loads these editors. Its first argument names the
    /// instrument's configuration (AgB1500A, the default; AgB1505A, Ag415x, AgB2900A, AgE5270B), or "matrix" for
    /// the matrix operation window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string name = args.Length > 0 ? args[0] : "AgB1500A";
            if (name == "matrix")
            {
                // The host opens the window with the instrument on line, so the control buttons operate it.
                MatrixOperationCoordinator matrix = new MatrixOperationCoordinator(new MatrixManipulation());
                matrix.SetOperability(true);
                // Close hides the window; with no other window the program ends then.
                matrix.Form.VisibleChanged += delegate { if (!matrix.Form.Visible) Application.ExitThread(); };
                Application.Run(matrix.Form);
                return 0;
            }
            IPrimitiveTestOperationConfiguration configuration;
            try
            {
                configuration = CreateConfiguration(name);
            }
            catch (ArgumentException)
            {
                Console.Error.WriteLine("usage: PrimitiveTest [AgB1500A | AgB1505A | Ag415x | AgB2900A | AgE5270B | matrix]");
                return 2;
            }
            Form form = new Form();
            form.Text = "Primitive Test Setup - " + name;
            form.ClientSize = new System.Drawing.Size(1000, 700);
            PrimitiveTestSetupUI gui = new PrimitiveTestSetupUI();
            gui.Dock = DockStyle.Fill;
            form.Controls.Add(gui);
            CreateCoordinator(new PrimitiveTestSetupFixture(), gui, configuration).ShowTestSetupUI();
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// The coordinator of the selector and its editors, joined to the host's part: the host locks the setup while
        /// the editor works in the background, and unlocks it after.
        /// </summary>
        public static PrimitiveTestSetupCoordinator CreateCoordinator(PrimitiveTestSetupFixture fixture, PrimitiveTestSetupUI gui, IPrimitiveTestOperationConfiguration configuration)
        {
            PrimitiveTestSetupCoordinator coordinator = new PrimitiveTestSetupCoordinator(fixture, gui, configuration);
            coordinator.LockSetupRequested += delegate { coordinator.LockCurrentSetup(); };
            coordinator.UnlockSetupRequested += delegate { coordinator.UnlockCurrentSetup(); };
            return coordinator;
        }

        /// <summary>
        /// The configuration class of the named instrument.
        /// </summary>
        public static IPrimitiveTestOperationConfiguration CreateConfiguration(string name)
        {
            switch (name)
            {
                case "AgB1500A": return new AgB1500APrimitiveTestOperationConfiguration();
                case "AgB1505A": return new AgB1505APrimitiveTestOperationConfiguration();
                case "Ag415x": return new Ag415xPrimitiveTestOperationConfiguration();
                case "AgB2900A": return new AgB2900APrimitiveTestOperationConfiguration();
                case "AgE5270B": return new AgE5270BPrimitiveTestOperationConfiguration();
                default: throw new ArgumentException("Unknown instrument: " + name);
            }
        }
    }
}
