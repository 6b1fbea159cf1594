using MS = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using MS2 = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.MeasurementEx;
using M = Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using Im = Agilent.B1500.Test.Bench.ServiceInterface;
using MA = Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using IV = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using AL = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.Alwg;
using LED = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.LedPulse;
using SPGU = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.SourcePulse;
using WG = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.Waveform;

using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.Analysis.Methods.ServiceInterface;
using Agilent.B1500.Analysis.Methods.ServiceInterface.Primitives;
