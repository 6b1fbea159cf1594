namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	partial class ADConverterParamEditorCollection
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ADConverterParamEditorCollection
			// 
			this.Name = "ADConverterParamEditorCollection";
			this.ResumeLayout( false );
		}
	}
}
