using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using M = Agilent.B1500.GuiModels;

using IkeyPanel = Agilent.B1500.Nls.IKeyPanel;
using MS = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using MA = Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using AL = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.Alwg;
using CEIV = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using IV = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using LED = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.LedPulse;
using SP = Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using SPGU = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.SourcePulse;
