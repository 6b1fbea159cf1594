// Stand-in for the GUI framework's Agilent.B1500.GuiModels object-to-GUI mediator contracts.
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    // Binds one model object (Target) to the control that edits it (Gui).
    public interface IObjectGuiMediator : IDisposable
    {
        Control Gui { get; }
    }

    // Creates mediators for the targets it accepts.
    public interface IObjectGuiMediatorProvider
    {
        bool Test(object target);
        IObjectGuiMediator Create(object target);
    }

    // A list of providers; the first one that accepts a target is used.
    public interface IObjectGuiMediatorProviderSet
    {
        IObjectGuiMediator Create(object target);
    }
}
