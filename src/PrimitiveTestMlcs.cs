using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Analysis.Operation;

using MOperat = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using SM = Agilent.B1500.DataModels.Setup;
