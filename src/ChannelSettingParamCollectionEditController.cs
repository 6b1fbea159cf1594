using System;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest{
/// <summary>Manipulates SMU settings using a param list collection with IEditControlls plugged for editing.</summary>
public class ChannelSettingParamCollectionEditController: ParamCollectionEditController, IItemizing, IMessaging{
	//--- reference members ---
	/// <summary>The object that is being adapted(a measurement method).</summary>
	private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelPortScript setup;
	/// <summary>The panel to draw IEdit controlls for editing.</summary>
	private IChannelSettingParamCollectionEditPane uiPane;
	/// <summary>The param collection for editing on the screen.</summary>
	private IChannelSettingParamEditorCollection uiEditors;
	private IMessenger messenger;
	//--- ctor ---

	/// <summary>Constructs SMU setting controller.</summary>
	/// <param name="argParams">The adaptee: a measurement method. Such as a UnitTask, a MeasurementTask or a VNormalization.</param>
	/// <param name="argUIPane">The panel to draw IEdit controlls for editing the specified setup.</param>
	public ChannelSettingParamCollectionEditController(Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelPortScript argParams, IChannelSettingParamCollectionEditPane argUIPane)
	:base(argParams)
	{
		setup = argParams;
		uiPane = argUIPane;
		uiEditors = argUIPane.Editors;
	}
	//--- member functions ---

	/// <summary>Updates param editors on the pane.</summary>
	public void Refresh()
	{
		UpdateParamEditors();
	}

	/// <summary>Sets a itemizer for dispatching this component's UI date form to item objects.</summary>
	/// <param name="itemizer">The itemizer to receipt item pick up of the component's UI data.</param>
	public void SetItemizer(IItemizer itemizer)
	{
		uiEditors.SetItemizer(itemizer);
	}

	/// <summary>Sets a messenger for sending error messages.</summary>
	/// <param name="messenger">A messenger to which this controller sends error messages.</param>
	public void SetMessenger(IMessenger messenger)
	{
		uiEditors.SetMessenger(messenger);
		this.messenger = messenger;
	}

	/// <summary>Adds a param editor with proxy.</summary>
	private void AddItem(ChannelSettingParamProxy argProxy)
	{
		uiEditors.Add(argProxy);
	}

	/// <summary>Removes the specified param editor from param collection editor.</summary>
	/// <remarks>The param editor at specified index will be destroyed.</remarks>
	private void RemoveItem(int argIndex)
	{
		uiEditors.RemoveAt(argIndex);
	}

	/// <summary>Updates param editors for a editing target.</summary>
	private void UpdateParamEditors()
	{
		// Only mutable SMUs get a row; mutableIndex counts rows, while i keeps the position in the
		// full SMU list that the proxy is built with.
		IPortSetupSequence smus = setup.Smus;
		int mutableIndex = 0;

		for(int i=0, iCount=smus.Count; i<iCount; i++){
			Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ISmuPortScript setup_ = smus[i];
			
			if(setup_.Mutable){
				ChannelSettingParamProxy proxy = new ChannelSettingParamProxy(i, setup_);
				// Existing rows are reused by swapping their proxy instead of being rebuilt; new
				// rows are appended only when more mutable SMUs exist than rows.
				if(mutableIndex < uiEditors.Count) uiEditors[mutableIndex].Proxy = proxy;
				else{
					AddItem(proxy);
				}
				mutableIndex++;
			}
		}

		// Extra rows are removed from the end backward so the indices still to be removed do not
		// shift.
		if(mutableIndex < uiEditors.Count){
			for(int i=uiEditors.Count-1; i>=mutableIndex; i--) RemoveItem(i);
		}
	}
}
}
