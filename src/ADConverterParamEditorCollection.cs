/*
 * Holds one ADConverterParamEditor per A/D converter proxy as child controls, so their order in
 * Controls gives each editor's index. The collection remembers the last itemizer and messenger. It
 * pushes them to the editors already present and passes them to editors added later. Removing an
 * editor disposes its control, which detaches it from Controls and raises ControlRemoved for the
 * pane that listens.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Nls;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// A/D変換器パラメータエディタのコレクションです。
	/// </summary>
	public partial class ADConverterParamEditorCollection : ParamEditorCollection, IADConverterParamEditorCollection
	{
		//--------------------------
		// インスタンス変数の宣言
		//--------------------------

		private IItemizer itemizer;
		/// <summary>
		/// Both this and the itemizer stay null until their setters are called, and AddEditor
		/// passes them on either way.
		/// </summary>
		private IMessenger messenger;

		//--------------------------
		// インスタンス初期化
		//--------------------------

		public ADConverterParamEditorCollection()
		{
			InitializeComponent();
		}

		//--------------------------
		// インスタンス定義
		//--------------------------

		/// <summary>
		/// インデックスで、A/D変換器パラメータエディタを特定します。
		/// </summary>
		public IADConverterParamEditor this [ int index ]
		{
			get
			{
				// If the child at index is not an IADConverterParamEditor, this returns null. An
				// index outside Controls throws.
				return this.Controls[ index ] as IADConverterParamEditor;
			}
		}

		//--------------------
		//インスタンスメソッド
		//-----------------------

		public void SetItemizer( IItemizer itemizer )
		{
			this.itemizer = itemizer;
			// The foreach casts every child to ADConverterParamEditor, so all children must be of
			// that type.
			foreach( ADConverterParamEditor editor in Controls )
				editor.SetItemizer( itemizer );
		}
		public void SetMessenger( IMessenger messenger )
		{
			this.messenger = messenger;
			foreach( ADConverterParamEditor editor in Controls )
				editor.SetMessenger( messenger );
		}

		//--------------------------
		// インスタンスメソッド定義
		//--------------------------

		/// <summary>
		/// エディタを追加します。
		/// </summary>
		/// <param name="argProxy"></param>
		public override int AddEditor( ParamProxy argProxy )
		{
			// Null throws ArgumentNullException, and any other ParamProxy subtype throws
			// ArgumentException. Both checks run before any control is created.
			if( argProxy == null)
				throw new ArgumentNullException();
			if( ! (argProxy is ADConverterParamProxy) )
				throw new ArgumentException();

			ADConverterParamEditor editor = new ADConverterParamEditor( argProxy as ADConverterParamProxy );
			// The itemizer and messenger are set before Proxy is assigned. Either may be null here
			// if its setter has not been called yet.
			editor.SetItemizer( itemizer );
			editor.SetMessenger( messenger );
			editor.Proxy = argProxy as ADConverterParamProxy;
			this.Controls.Add( editor );
			return editor.Index;
		}
		/// <summary>
		/// エディタを削除します。
		/// </summary>
		/// <param name="argIndex"></param>
		public override void RemoveEditor( int argIndex )
		{
			// Valid indexes run from 0 to Count - 1. For example, with 3 editors an index of 3
			// throws.
			if( argIndex < 0 || argIndex >= this.Count )
				throw new ArgumentOutOfRangeException();
			// Disposing detaches the editor from Controls, so every later editor moves down one
			// index.
			this.Controls[ argIndex ].Dispose();
		}
		/// <summary>
		/// 全エディタを削除します。
		/// </summary>
		public void Clear()
		{
			// The loop runs from the end so that each disposal, which removes a child, does not
			// shift the children still to visit. Controls.Clear then empties whatever remains.
			for( int i = Controls.Count - 1; i >= 0; i-- )
				Controls[ i ].Dispose();
			Controls.Clear();
		}

	}
}
