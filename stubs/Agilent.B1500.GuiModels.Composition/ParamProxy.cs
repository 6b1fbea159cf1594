// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Composition.ParamProxy and ParamCollectionEditController.
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.GuiModels.Composition
{
    // The model side of one row: holds the model object(s) it edits for its lifetime.
    public abstract class ParamProxy : MultiAutoRefHolder
    {
        // key: the model object of the row.
        protected ParamProxy(object key) : base(key) { }

        // keys: several model objects of the row.
        protected ParamProxy(object[] keys) : base(keys) { }
    }

    // Base of the controllers that keep a pane's rows in step with a model sequence. It holds the
    // model objects passed to it for its lifetime, and the messenger that refused changes go to.
    public abstract class ParamCollectionEditController : MultiAutoRefHolder, IItemizing, IMessaging
    {
        private IMessenger messenger;

        protected ParamCollectionEditController(params object[] targets) : base(targets) { }

        // The base has no rows of its own; subclasses hand the itemizer to their rows.
        public virtual void SetItemizer(IItemizer itemizer)
        {
        }

        public virtual void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
        }

        // The messenger last set (null until SetMessenger is called).
        protected IMessenger Messenger
        {
            get { return messenger; }
        }
    }
}
