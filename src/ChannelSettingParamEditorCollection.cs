using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Channel Settings UI Module (GUI view) controlling a batch of channel settings editors.
	/// </summary>
	public class ChannelSettingParamEditorCollection : Agilent.B1500.GuiModels.Composition.ParamEditorCollection, IChannelSettingParamEditorCollection
	{
		#region Direct Members of This Class

		/// <summary>
		/// Kept so editors added later by AddEditor receive the same itemizer and messenger as
		/// those already present.
		/// </summary>
		private IItemizer itemizer;
		private IMessenger messenger;

		private System.ComponentModel.IContainer components;	// Required for designer

		public ChannelSettingParamEditorCollection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Casts the child control at that position; a child that is not an
		/// IChannelSettingParamEditor throws InvalidCastException.
		/// </summary>
		public IChannelSettingParamEditor this[int index]
		{
			get{ return (IChannelSettingParamEditor)Controls[index]; }
		}

		#endregion

		#region Implementation of IItemizing

		public void	SetItemizer( IItemizer itemizer )
		{
			this.itemizer = itemizer;
			// The loop casts every child to ChannelSettingParamEditor, so any other control type
			// in Controls would throw InvalidCastException here.
			foreach( ChannelSettingParamEditor	editor in Controls )
				editor.SetItemizer( itemizer );
		}

		#endregion

		#region Implementation of IMessaging

		public void	SetMessenger( IMessenger messenger )
		{
			this.messenger = messenger;
			foreach( ChannelSettingParamEditor	editor in Controls )
				editor.SetMessenger( messenger );
		}

		#endregion

		#region Overridden Methods of ParamEditorCollection

		/// <summary>
		/// Adds a proxy-driven parameter editor UI at the end of this container and
		/// returns an index to manage it.
		/// </summary>
		/// <param name="argProxy">Parameter proxy that models parameters to display in the new editor UI instance to add.</param>
		/// <returns>Index to manage the new editor UI instance in a panel.</returns>
		/// <exception cref="ArgumentNullException">This exception is thrown if argument argProxy is null.</exception>
		/// <exception cref="ArgumentException">This exception is thrown if object given at argument 'argProxy' is not of expected class.</exception>
		public override int AddEditor( ParamProxy argProxy )
		{
			if( argProxy == null )
				throw new ArgumentNullException();
			if( !(argProxy is ChannelSettingParamProxy) )
				throw new ArgumentException();
			// The itemizer and messenger are passed before the editor is added, so it has them by
			// the time Controls.Add raises ControlAdded.
			ChannelSettingParamEditor	editor = new ChannelSettingParamEditor( argProxy as ChannelSettingParamProxy );
			editor.SetItemizer( itemizer );
			editor.SetMessenger( messenger );
			editor.Proxy = argProxy as ChannelSettingParamProxy;
			this.Controls.Add( editor );
			// The returned index is the one the editor reports itself, not computed from the
			// position in Controls.
			return editor.Index;
		}

		/// <summary>
		/// Removes an editor UI instance specified by an index.
		/// </summary>
		/// <param name="argIndex">Index of the editor UI instance to be removed.</param>
		/// <exception cref="ArgumentOutOfRangeException">This exception is thrown if argument 'argIndex' is out of range.</exception>
		public override void RemoveEditor( int argIndex )
		{
			//	-1 is commonly used as an invalid value, too.
			if( argIndex < 0 || argIndex >= this.Count )
				throw new ArgumentOutOfRangeException();
			// Disposing a control also removes it from its parent, so the later editors shift down
			// one position and their indexes change.
			Controls[ argIndex ].Dispose();
			
		}
		#endregion

		#region Public Methods

		public void Clear()
		{
			// Runs from the last child down because each Dispose removes the control and shifts
			// the children after it.
			for( int i = Controls.Count - 1; i >= 0; i-- )
				Controls[ i ].Dispose();
			// Removes anything still left once every editor has been disposed; on an empty
			// collection both steps do nothing.
			Controls.Clear();
		}

		#endregion

		#region Clean-up

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ChannelSettingParamEditorCollection
			// 
			this.Name = "ChannelSettingParamEditorCollection";
			this.ResumeLayout( false );

		}
		#endregion
	}
}
