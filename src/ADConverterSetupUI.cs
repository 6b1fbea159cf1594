/*
 * A pane that hosts the A/D converter editor collection under column headings and shows a
 * placeholder label while the collection is empty. It listens to the collection's child-control
 * events. Adding an editor removes the label from the base panel, and removing the last editor
 * puts the label back in front.
 */
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	///  A/D変換器パラメータエディットペインのレイアウト部分です。
	/// </summary>
	public partial class ADConverterSetupUI : TitledParamCollectionEditPane, IADConverterParamCollectionEditPane
	{

		//------------------------
		// インスタンスプロパティ
		//------------------------

		public IADConverterParamEditorCollection Editors
		{
			get
			{
				return this.editors;
			}
		}

		//----------------------
		// インスタンス初期化
		//----------------------

		public ADConverterSetupUI()
		{
			InitializeComponent();

			// Subscribing happens after InitializeComponent, because the editors control exists
			// only from then on.
			this.editors.ControlAdded += editors_EditorAdded;
			this.editors.ControlRemoved += editors_EditorRemoved;
		}

		//-------------------------
		// インスタンスイベントハンドラ
		//-------------------------

		private void editors_EditorAdded( object sender, ControlEventArgs e )
		{
			// Removing a label that is already gone does nothing, so repeated adds need no check.
			if( e.Control is ADConverterParamEditor )
				this.basepanel.Controls.Remove( this.label_NoEntry );
		}

		private void editors_EditorRemoved( object sender, ControlEventArgs e )
		{
			// The placeholder comes back only when the collection reports zero editors.
			if( editors.Count == 0 )
			{
				this.basepanel.Controls.Add( this.label_NoEntry );
				// Child index 0 is the front of the z-order, so the label is drawn over the empty
				// editors area.
				this.basepanel.Controls.SetChildIndex( this.label_NoEntry, 0 ); 
			}
		}
	}
}
