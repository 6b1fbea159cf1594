using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.Nls;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest{
/// <summary>Represents a instance editor composed of channel param editors.</summary>
public class ChannelParamEditorCollection: ParamEditorCollection, IChannelParamEditorCollection{
	/// <summary>
	/// Kept so editors added later by AddEditor get the same itemizer as the ones already present.
	/// </summary>
	private IItemizer itemizer;
	private IMessenger messenger;
	//--- event members ---
	//events
	new public event ParamEditEventHandler Item_Clicked{
		// Handlers are combined by hand into itemClickedHandler, which OnItemClicked invokes; the
		// base class event hidden by this "new" declaration is never raised from here.
		add{	itemClickedHandler = (ParamEditEventHandler)Delegate.Combine(itemClickedHandler, value);}
		remove{	itemClickedHandler = (ParamEditEventHandler)Delegate.Remove(itemClickedHandler, value);}
	}

	/// <summary>
	/// Private accessor over editMenuChangeRequestHandler; the public EditMenuChangeRequest
	/// forwards to it, and SetEditMenu checks the same field to decide whether to push menus to the
	/// editors.
	/// </summary>
	private event EditMenuChangeRequestEventHandler editMenuChangeRequest{
		add{ editMenuChangeRequestHandler = (EditMenuChangeRequestEventHandler)Delegate.Combine(editMenuChangeRequestHandler, value);}
		remove{ editMenuChangeRequestHandler = (EditMenuChangeRequestEventHandler)Delegate.Remove(editMenuChangeRequestHandler, value);}
	}

	//call backs
	new protected void OnItemClicked(ParamEditEventArgs e){ if(itemClickedHandler!=null) itemClickedHandler(this,e);}

	/// <summary>Gets the channel param editor at the specified index.</summary>
	public new IChannelParamEditor this[int index]{ get{ return (IChannelParamEditor)Controls[index];}}
	//--- ParamEditorCollection members ---

	/// <summary>Removes the param editor UI from collection, then disposes the editor.</summary>
	/// <param name="argIndex">Index of the param editor.</param>
	public override void RemoveEditor(int argIndex)
	{
		// Only the control is disposed here; in Windows Forms disposing a child control also
		// removes it from its parent's Controls, which is what shifts later indices down.
		if(argIndex < 0 || argIndex >= Count) throw new ArgumentOutOfRangeException();

		Controls[argIndex].Dispose();
	}
	//--- ctor, member functions ---
	
	/// <summary>Creates an instance editor.</summary>
	public ChannelParamEditorCollection()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();
	}

	/// <summary>Occurs when a param editor requests a change of the edit menu.</summary>
	public event EditMenuChangeRequestEventHandler EditMenuChangeRequest{
		add{ editMenuChangeRequest += value;}
		remove{ editMenuChangeRequest -= value;}
	}

	/// <summary>Sets a itemizer for dispatching this component's UI date form to item objects.</summary>
	/// <param name="itemizer">The itemizer to receipt item pick up of the component's UI data.</param>
	public void SetItemizer(IItemizer itemizer)
	{
		this.itemizer = itemizer;

		// The cast assumes every child control is a ChannelParamEditor; any other control type in
		// Controls throws InvalidCastException here and in the other foreach loops.
		foreach(ChannelParamEditor editor in Controls) editor.SetItemizer(itemizer);
	}

	/// <summary>Sets a messenger for sending error messages.</summary>
	/// <param name="messenger">A messenger which handles message.</param>
	public void SetMessenger(IMessenger messenger)
	{
		this.messenger = messenger;

		foreach(ChannelParamEditor editor in Controls) editor.SetMessenger(messenger);
	}

	/// <summary>Adds a param editor UI to this collection.</summary>
	/// <param name="proxy">A channel param proxy.</param>
	/// <returns>The index of added param editor UI.</returns>
	public override int AddEditor(ParamProxy argProxy)
	{
		if (argProxy == null) throw new ArgumentNullException();
		// Only ChannelParamProxy is accepted because the editor is built from its channel-specific
		// sub-proxies.
		if (!(argProxy is ChannelParamProxy)) throw new ArgumentException();

		// Create a editor.
		ChannelParamEditor NewEditor = new ChannelParamEditor(argProxy as ChannelParamProxy);
		NewEditor.SetItemizer(itemizer);
		NewEditor.SetMessenger(messenger);
		// The editor takes the user state stored by the last SetEditMenu call; if none was made
		// yet it gets the field's default value.
		NewEditor.SetEditMenu(userAccountState);
		NewEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
		NewEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);
		// Width is kept narrower than the collection so a vertical scroll bar does not cover the
		// editor; OnResize keeps the same rule when the collection is resized.
		NewEditor.Width = Width - marginOfScrollBar;

		// Place the editor.
		Controls.Add(NewEditor);
		// Index is read after Controls.Add, since the position is only known once the editor is
		// placed.
		return NewEditor.Index;
	}

	/// <summary>Clears all param editor UIs.</summary>
	public void Clear()
	{
		// Disposing while iterating removes each editor from Controls; Controls.Clear afterwards
		// makes sure the collection ends empty either way.
		for(int i = Controls.Count - 1; i >= 0; i--) Controls[i].Dispose();

		Controls.Clear();
	}

	/// <summary>Sets a edit menu which this collection refers.</summary>
	/// <param name="userState">A user state to set respective edit menus.</param>
	public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
	{
		userAccountState = userState;
		// Existing editors are only updated when someone listens to EditMenuChangeRequest;
		// otherwise just the stored state changes and applies to editors added later.
		if(editMenuChangeRequestHandler!=null)
		{
			foreach(ChannelParamEditor editor in Controls) editor.SetEditMenu(userAccountState);
		}
	}

	protected override void OnResize(EventArgs e)
	{
		foreach(ChannelParamEditor editor in Controls) editor.Width = Width - marginOfScrollBar;
		
		base.OnResize(e);
	}
	//--- callback functions ---

	/// <summary>Callback method to receipt events of editing UI of param editor.</summary>
	/// <param name="sender">The object that sent the event.</param>
	/// <param name="target">Event argument.</param>
	private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
	{
		// Selects the param editor clicked for edit.
		foreach(ChannelParamEditor editor in Controls)
		{
			// Selection is exclusive: only the clicked editor stays selected, all others are
			// cleared before the click is passed on.
			if(editor.Equals(sender)) editor.Selected = true;
			else editor.Selected = false;
		}
		OnItemClicked(target);
	}

	/// <summary>Callback method to receipt events of param editor of edit menu manipulation request.</summary>
	/// <param name="list">Indices of param editor who selected.</param>
	/// <param name="menu">Edit menu for specific ui element.</param>
	private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
	{
		if(editMenuChangeRequestHandler!=null) editMenuChangeRequestHandler(list, menu);
	}
	//--- reference members ---
	private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;
	private Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;
	//--- event members ---
	private ParamEditEventHandler itemClickedHandler;
	//--- UI designer ---
	private System.ComponentModel.IContainer components = null;

	
	/// <summary>Clean up any resources being used.</summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing) if(components != null) components.Dispose();
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		//
		// ChannelParamEditorCollection
		//
		this.Name = "ChannelParamEditorCollection";
		this.ResumeLayout(false);
	}
}
/// <summary>Represents a proxied unit task setup.</summary>
/// <remarks>This class adapts a SMU setup object to parameter editor object.</remarks>
public class ChannelParamProxy: ParamProxy{
	/// <summary>The setup that is being adapted into parameter editor.</summary>
	private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICvSweepChannelAssignment setup;
	/// <summary>A proxy object to manipulate unit setting.</summary>
	private DescriptorProxy unitProxy;
	/// <summary>
	/// Lengths are cached with -1 meaning "not read yet"; the getters of the matching values
	/// refresh the cache.
	/// </summary>
	private int vNameLength;
	private StringProxy vNameProxy;
	private int iNameLength;
	private StringProxy iNameProxy;
	private int modeLength;
	private DescriptorProxy modeProxy;
	private DescriptorProxy functionProxy;
	//--- ctor ---

	/// <summary>Constructs a proxy to manipulate a SMU setup object through a parameter editor object.</summary>
	/// <param name="setup">A SMU setup that is being adapted into parameter editor.</param>
	public ChannelParamProxy(Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICvSweepChannelAssignment setup)
	:base(setup)
	{
		this.setup = setup;
		unitProxy= null;
		vNameLength = -1;
		vNameProxy= null;
		iNameLength = -1;
		iNameProxy= null;
		modeLength = -1;
		modeProxy = null;
		functionProxy = null;
	}
	//--- member functions ---
	public bool VNameEnabled { get{ return (vNameLength >= 0 ? vNameLength : vNameLength = setup.VName.Length) > 0;} }
	public bool INameEnabled { get{ return (iNameLength >= 0 ? iNameLength : iNameLength = setup.IName.Length) > 0;} }
	/// <summary>
	/// Mode is enabled only when the current mode descriptor has a non-empty Name.
	/// </summary>
	public bool ModeEnabled { get{ return (modeLength >= 0 ? modeLength : modeLength = setup.Mode.Name.Length) > 0;} }

	/// <summary>
	/// Gets a proxy object which adapts the unit selection.
	/// </summary>
	public IDescriptorProxy UnitProxy{get{ return unitProxy!=null ? unitProxy : unitProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetUnitValue), new DescriptorProxy.GetValueMethod(GetUnitValue), new DescriptorProxy.SetScriptMethod(SetUnitScript), new DescriptorProxy.GetScriptMethod(GetUnitScript), new DescriptorProxy.EnumeratingMethod(EnumerateUnits));}}
	public IStringProxy VNameProxy{get{ return vNameProxy != null ? vNameProxy : vNameProxy = new StringProxy(new StringProxy.SetValueMethod(SetVNameValue), new StringProxy.GetValueMethod(GetVNameValue));}}
	public IStringProxy INameProxy{get{ return iNameProxy != null ? iNameProxy : iNameProxy = new StringProxy(new StringProxy.SetValueMethod(SetINameValue), new StringProxy.GetValueMethod(GetINameValue));}}
	/// <summary>
	/// Gets a proxy object which adapts the mode selection.
	/// </summary>
	public IDescriptorProxy ModeProxy{get{ return modeProxy != null ? modeProxy : modeProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetModeValue), new DescriptorProxy.GetValueMethod(GetModeValue), null, null, new DescriptorProxy.EnumeratingMethod(EnumerateModes));}}
	public IDescriptorProxy FunctionProxy{ get{ return functionProxy != null ? functionProxy : functionProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetFunctionValue),
                                                                                                                                   new DescriptorProxy.GetValueMethod(GetFunctionValue), 
                                                                                                                                   null, null,
                                                                                                                                   new DescriptorProxy.EnumeratingMethod(EnumerateFunctions));} }
	//--- callback methods ---
	// unit
	private void SetUnitValue(IDescriptor value)
	{
		IResourceDescriptorSet candidates = setup.Units;
		int cndIndex = candidates.IndexOf(value);

		// A value not among the current candidate units is ignored and the unit stays unchanged.
		if(cndIndex < 0) return;
		setup.Unit = candidates[cndIndex];
	}

	private IDescriptor GetUnitValue()
	{
		return setup.Unit;
	}

	private void SetUnitScript(string value)
	{
		setup.UnitScript = value;
	}

	private string GetUnitScript()
	{
		return setup.UnitScript;
	}

	/// <summary>
	/// Enumerates unit selection.
	/// </summary>
	private IDescriptorSet EnumerateUnits()
	{
		return setup.Units;
	}

	private void SetVNameValue(string value)
	{
		setup.VName = value;
	}

	private string GetVNameValue()
	{
		string value = setup.VName;

		vNameLength = value.Length;
		return value;
	}

	private void SetINameValue(string value)
	{
		setup.IName = value;
	}

	private string GetINameValue()
	{
		string value = setup.IName;

		iNameLength = value.Length;
		return value;
	}

	// mode
	/// <summary>
	/// Keeps a specified value as a mode at this proxy.
	/// </summary>
	/// <param name="value">A mode value.</param>
	private void SetModeValue(IDescriptor value)
	{
		setup.Mode = value;

		// Changing mode or function can change which units, names and modes apply, so all
		// sub-proxies are told to re-read candidates and values.
		UpdateValues();
	}

	/// <summary>
	/// Gets a current mode for this proxy.
	/// </summary>
	private IDescriptor GetModeValue()
	{
		IDescriptor value = setup.Mode;

		modeLength = value.Name.Length;
		return value;
	}

	/// <summary>
	/// Enumerates mode selections.
	/// </summary>
	private IDescriptorSet EnumerateModes()
	{
		return setup.Modes;
	}

	private void SetFunctionValue(IDescriptor value)
	{
		setup.Function = value;
		UpdateValues();
	}

	private IDescriptor GetFunctionValue()
	{
		return setup.Function;
	}

	private IDescriptorSet EnumerateFunctions()
	{
		return setup.Functions;
	}

	/// <summary>
	/// Every sub-proxy field must already exist, which holds once an editor has read all proxy
	/// properties; otherwise a null field throws NullReferenceException here.
	/// </summary>
	private void UpdateValues()
	{
		// assert to export
		unitProxy.AssertCandidatesChange();
		unitProxy.AssertValueChange();
		vNameProxy.AssertValueChange();
		iNameProxy.AssertValueChange();
		modeProxy.AssertCandidatesChange();
		modeProxy.AssertValueChange();
		functionProxy.AssertCandidatesChange();
		functionProxy.AssertValueChange();
	}
}
}
