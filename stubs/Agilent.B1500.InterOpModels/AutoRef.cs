// Stand-in for the InterOpModels reference guards (AutoRef, AutoRefBox) that keep model objects alive while in use.
using System;
using System.Runtime.InteropServices;

namespace Agilent.B1500.InterOpModels
{
    // The one release action shared by every guard and holder: a COM object gives up its runtime
    // callable wrapper reference; a managed model object needs nothing, the reference is just dropped.
    internal static class AutoRefRelease
    {
        public static void Release(object target)
        {
            if (target != null && Marshal.IsComObject(target))
                Marshal.ReleaseComObject(target);
        }
    }

    // Guards one model object for the length of a using block (or until disposed).
    public class AutoRef : IDisposable
    {
        private object target;

        public AutoRef(object target)
        {
            this.target = target;
        }

        // One guard per element; null elements get a guard that releases nothing.
        public static AutoRef[] CreateArray(Array targets)
        {
            if (targets == null) return new AutoRef[0];
            AutoRef[] refs = new AutoRef[targets.Length];
            int i = 0;
            foreach (object target in targets)
                refs[i++] = new AutoRef(target);
            return refs;
        }

        // Releases the target once; later calls do nothing.
        public void Dispose()
        {
            object held = target;
            target = null;
            AutoRefRelease.Release(held);
        }
    }

    // Guards several model objects in one using block. A single non-array object is guarded alone.
    public class AutoRefBox : IDisposable
    {
        private AutoRef[] refs;

        public AutoRefBox(object targets)
        {
            Array array = targets as Array;
            refs = array != null ? AutoRef.CreateArray(array) : new AutoRef[] { new AutoRef(targets) };
        }

        public void Dispose()
        {
            AutoRef[] held = refs;
            refs = null;
            if (held == null) return;
            foreach (AutoRef r in held)
                r.Dispose();
        }
    }
}
