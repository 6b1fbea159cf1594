// Stand-in for the InterOpModels base classes that hold model objects for the lifetime of an editor or proxy.
using System;
using System.Collections.Generic;

namespace Agilent.B1500.InterOpModels
{
    // Base of the holders: disposing releases what is held, once.
    public abstract class AutoRefHolder : IDisposable
    {
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Subclasses dispose what they created, then call this; the held objects are released once.
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            disposed = true;
            ReleaseHeld();
        }

        // Lets go of everything held and releases it.
        protected abstract void ReleaseHeld();
    }

    // Holds one model object; RenewAutoRef swaps it (releasing the old one).
    public abstract class SingleAutoRefHolder : AutoRefHolder
    {
        private object target;

        protected SingleAutoRefHolder() { }

        protected SingleAutoRefHolder(object target)
        {
            this.target = target;
        }

        // Releases the held object and holds the new one (null holds nothing).
        protected void RenewAutoRef(object target)
        {
            object old = this.target;
            this.target = target;
            if (old != null && !ReferenceEquals(old, target))
                AutoRefRelease.Release(old);
        }

        protected override void ReleaseHeld()
        {
            object held = target;
            target = null;
            AutoRefRelease.Release(held);
        }
    }

    // Holds several model objects; nulls are ignored and each object is held (and released) once.
    public abstract class MultiAutoRefHolder : AutoRefHolder
    {
        private readonly List<object> targets = new List<object>();

        protected MultiAutoRefHolder() { }

        protected MultiAutoRefHolder(params object[] targets)
        {
            if (targets != null)
                foreach (object t in targets)
                    AddAutoRef(t);
        }

        protected void AddAutoRef(object target)
        {
            if (target == null || IndexOf(target) >= 0) return;
            targets.Add(target);
        }

        protected void RemoveAutoRef(object target)
        {
            int i = IndexOf(target);
            if (i < 0) return;
            targets.RemoveAt(i);
            AutoRefRelease.Release(target);
        }

        // Releases everything held and holds the given objects instead (objects in both sets stay held).
        protected void RenewAutoRefs(object[] targets)
        {
            List<object> old = new List<object>(this.targets);
            this.targets.Clear();
            if (targets != null)
                foreach (object t in targets)
                    AddAutoRef(t);
            foreach (object t in old)
                if (IndexOf(t) < 0)
                    AutoRefRelease.Release(t);
        }

        private int IndexOf(object target)
        {
            for (int i = 0; i < targets.Count; i++)
                if (ReferenceEquals(targets[i], target)) return i;
            return -1;
        }

        protected override void ReleaseHeld()
        {
            object[] held = targets.ToArray();
            targets.Clear();
            foreach (object t in held)
                AutoRefRelease.Release(t);
        }
    }
}
