/*
 * Delegate type for drag-and-drop notifications, taking the sender and a DragAndDropEventArgs.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public delegate void DragAndDropEventHandler( object sender, DragAndDropEventArgs e );
}
