/*
 * Wraps native Revit structural objects in managed proxy classes that share one disposal pattern:
 * a protected Dispose(bool) routes to a private ReleaseOnDispose or ReleaseOnFinalize, which calls
 * the virtual ReleaseUnmanagedResources with the matching flag. The load, load-case, usage, nature
 * and connection-type proxies derive from ElementProxy or ElementTypeProxy, release nothing of
 * their own, and hand off to the base Dispose from a finally block. LoadComponentProxy stands
 * alone as an IDisposable that holds a raw LoadComponent pointer and frees it through Module1
 * calls, clearing the pointer so later calls do nothing. The structural section proxies form a
 * chain down to StructuralSectionProxy, with each constructor casting the native pointer one level
 * up. Their all-double constructors build a fresh native section through a Module1 factory and
 * pass it on as owned.
 */
using System;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB;
#region Autodesk.Revit.Proxy.DB.Structure namespace

namespace Autodesk.Revit.Proxy.DB.Structure
{
    /// <summary>
    /// Adds no state to ElementProxy. Its disposal steps let a subclass that overrides
    /// ReleaseUnmanagedResources have that cleanup run before the ElementProxy teardown.
    /// </summary>
    internal class LoadBaseProxy : ElementProxy
    {
        /// <summary>
        /// Dispose-mode helper: the true flag tells ReleaseUnmanagedResources that release came
        /// from an explicit Dispose rather than from finalization.
        /// </summary>
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        /// <summary>
        /// Finalize-mode counterpart of ReleaseOnDispose. The two differ only in the flag they
        /// forward.
        /// </summary>
        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Declared virtual rather than override, so this level gets its own slot, and a subclass
        /// that overrides it is reached through this class's helpers. It is empty here, so
        /// disposing a plain LoadBaseProxy goes straight to ElementProxy.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources(bool disposing)
        {
        }

        /// <summary>
        /// This attribute lets corrupted-state exceptions such as access violations raised during
        /// native release reach this method's handlers, so the finally blocks below can still run.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The incoming flag picks the helper and is then passed unchanged to the base.
            // ElementProxy therefore sees the same dispose-or-finalize mode this override was
            // given.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // Sits in finally so the ElementProxy release runs even if this level's
                    // cleanup throws. The exception still propagates afterwards.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    // Finalize-mode equivalent: base release with false, guarded the same way.
                    base.Dispose(false);
                }
            }
        }

    }

    /// <summary>
    /// Same disposal shape as LoadBaseProxy, but as a separate ElementProxy subclass. A change to
    /// one does not reach the other.
    /// </summary>
    internal class LoadCombinationProxy : ElementProxy
    {
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Own virtual slot with an empty body. An override in a subclass runs before
        /// ElementProxy.Dispose through the helpers above.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources(bool disposing)
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Trace for an explicit dispose: ReleaseOnDispose runs, then
            // ReleaseUnmanagedResources(true) runs (a no-op unless overridden), then
            // base.Dispose(true) runs in finally.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // Runs whether or not the release above throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    // Finalize path: base.Dispose(false) runs after ReleaseOnFinalize, even on an
                    // exception.
                    base.Dispose(false);
                }
            }
        }

    }

    /// <summary>
    /// Unlike the element proxies, this class holds its native LoadComponent pointer itself and
    /// implements IDisposable directly, with no base Dispose to chain to.
    /// </summary>
    internal unsafe class LoadComponentProxy : IDisposable
    {
        /// <summary>
        /// Stores the pointer and then rejects null by throwing ArgumentNullExceptionProxy for the
        /// parameter "object". Any instance that finishes construction therefore starts with a
        /// non-null pointer.
        /// </summary>
        internal LoadComponentProxy(global::LoadComponent* @object)
            : base()
        {
            m_pOwnedObject = @object;
            if (@object == null)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"d:\sunrise\2016_px64\source\structural\structuraldbapi\gensrc\APILoadCombinationProxy.cpp", 300, "Autodesk::Revit::Proxy::DB::Structure::LoadComponentProxy::LoadComponentProxy"), "object");
            }
        }

        /// <summary>
        /// Native object held by this proxy. It is non-null from construction until
        /// ReleaseUnmanagedResources sets it to null. After that, both getters return null.
        /// </summary>
        protected global::LoadComponent* m_pOwnedObject;
        /// <summary>
        /// Private helper that forwards the dispose flag. Dispose(bool) below calls
        /// ReleaseUnmanagedResources directly instead.
        /// </summary>
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Frees the pointer at most once. A null field means release already happened, and the
        /// call returns without touching native code.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources(bool disposing)
        {
            var @struct = m_pOwnedObject;
            if (@struct != null)
            {
                // Explicit-dispose branch: Module1.ghd is given the object before Module1.delete.
                // Reversing the two would pass an already deleted pointer to ghd.
                if (disposing)
                {
                    var loadComponent = @struct;
                    global::Module1.ghd(loadComponent);
                    global::Module1.delete(loadComponent);
                }
                else if (global::Module1.getRevitApplication() != null)
                {
                    {
                        // Finalizer branch, reached only when Module1.getRevitApplication returns
                        // non-null. The object is not deleted here. Instead, the pointer and the
                        // application's document manager go to Module1.evj.
                        var revitApplication = global::Module1.getRevitApplication();
                        // Re-reads the field; nothing between the first read and here changes it,
                        // so it is the same pointer.
                        @struct = m_pOwnedObject;
                        global::Module1.evj(global::Module1.getDocManager(revitApplication), @struct);
                    }
                }

                // Cleared on every non-null path, including a finalizer call where no application
                // exists and no native call is made. Trace: Dispose() runs ghd and delete and
                // nulls the field; a second Dispose() finds null and does nothing.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// Returns the live native pointer, or null once released. Callers must not keep it past
        /// Dispose.
        /// </summary>
        protected global::LoadComponent* getNativeObject()
        {
            return m_pOwnedObject;
        }

        /// <summary>
        /// Both branches pass the flag straight to ReleaseUnmanagedResources, so an override of
        /// that method decides what either path frees. The attribute lets corrupted-state
        /// exceptions from native release surface here.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedResources(true);
            }
            else
            {
                ReleaseUnmanagedResources(false);
            }
        }

        /// <summary>
        /// Public entry point: releases with disposing true, then calls GC.SuppressFinalize so the
        /// runtime skips finalization for an already released instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same pointer as getNativeObject, but internal rather than protected, so other code in
        /// this assembly can read it. Returns null after release.
        /// </summary>
        internal global::LoadComponent* getNativeObjectAsLoadComponent()
        {
            return m_pOwnedObject;
        }

    }

    /// <summary>
    /// Load-case proxy over ElementProxy. It declares no fields, and its disposal runs any override
    /// of ReleaseUnmanagedResources before ElementProxy.Dispose.
    /// </summary>
    internal class LoadCaseProxy : ElementProxy
    {
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Empty here. Because it is virtual and not override, it is a separate slot from the
        /// same-named method in any other class in this file.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources(bool disposing)
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Explicit-dispose branch: release first, then base teardown in finally. Keep this
            // order if cleanup is added, so base state is still intact while this level releases.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // Guaranteed base release even if this level throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    // Finalize-mode base release, also guarded by finally.
                    base.Dispose(false);
                }
            }
        }

    }

    /// <summary>
    /// Usage proxy with the same disposal order as the other ElementProxy subclasses: its own
    /// release, then ElementProxy.Dispose.
    /// </summary>
    internal class LoadUsageProxy : ElementProxy
    {
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// No-op unless a subclass overrides it. ReleaseOnDispose and ReleaseOnFinalize call it
        /// with true and false respectively.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources(bool disposing)
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The flag selects the helper and is forwarded unchanged to base.Dispose.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // Runs after ReleaseOnDispose whatever it does.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    // Same guarantee for the finalize path.
                    base.Dispose(false);
                }
            }
        }

    }

    /// <summary>
    /// Nature proxy over ElementProxy, disposing in the same two-step order: virtual release, then
    /// base.
    /// </summary>
    internal class LoadNatureProxy : ElementProxy
    {
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Empty virtual release slot for subclasses of this proxy.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources(bool disposing)
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Trace for false: ReleaseOnFinalize, then ReleaseUnmanagedResources(false), then
            // base.Dispose(false) in finally.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // Runs even if the release throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    // Finalize-mode counterpart, also unconditional.
                    base.Dispose(false);
                }
            }
        }

    }

    /// <summary>
    /// Connection-type proxy. It differs from the load proxies only in deriving from
    /// ElementTypeProxy, whose Dispose receives the final call.
    /// </summary>
    internal class StructuralConnectionTypeProxy : ElementTypeProxy
    {
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Empty virtual release. An override here runs before ElementTypeProxy tears down.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources(bool disposing)
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The same flag reaches both this level's release and ElementTypeProxy.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // In finally so ElementTypeProxy release is not skipped by an exception above.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    // Finalize-mode ElementTypeProxy release, guarded the same way.
                    base.Dispose(false);
                }
            }
        }

    }

    #region Autodesk.Revit.Proxy.DB.Structure.StructuralSections namespace

    namespace StructuralSections
    {
        /// <summary>
        /// Round-section proxy. Both pointer constructors reinterpret the StructuralSectionRound
        /// pointer as its StructuralSection base, so StructuralSectionProxy is what stores the
        /// pointer.
        /// </summary>
        internal class StructuralSectionRoundProxy : StructuralSectionProxy
        {
            /// <summary>
            /// The owned flag is forwarded unchanged to StructuralSectionProxy along with the
            /// upcast pointer.
            /// </summary>
            internal unsafe StructuralSectionRoundProxy(global::StructuralSectionRound* @object, bool owned)
                : base((global::StructuralSection*)@object, owned)
            {
            }

            /// <summary>
            /// Uses the base constructor that takes no ownership flag. The default it applies is
            /// set in StructuralSectionProxy.
            /// </summary>
            internal unsafe StructuralSectionRoundProxy(global::StructuralSectionRound* @object)
                : base((global::StructuralSection*)@object)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// New virtual slot at this level. Derived section proxies declare their own, so each
            /// level's helpers call that level's slot.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Dispose order across the chain: this level releases, then
                // StructuralSectionProxy.Dispose runs with the same flag.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Base release runs even if this level's cleanup throws.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode base release, also unconditional.
                        base.Dispose(false);
                    }
                }
            }

        }

        /// <summary>
        /// Rectangular-section proxy and the parent of the parameterized and hot-rolled proxies
        /// below. Its constructors pass pointers up to StructuralSectionProxy the same way the
        /// round proxy does.
        /// </summary>
        internal unsafe class StructuralSectionRectangularProxy : StructuralSectionProxy
        {
            /// <summary>
            /// The owned flag travels unchanged through every constructor in the chain until it
            /// reaches StructuralSectionProxy.
            /// </summary>
            internal unsafe StructuralSectionRectangularProxy(global::StructuralSectionRectangular* @object, bool owned)
                : base((global::StructuralSection*)@object, owned)
            {
            }

            internal unsafe StructuralSectionRectangularProxy(global::StructuralSectionRectangular* @object)
                : base((global::StructuralSection*)@object)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release for this level. Subclasses reach StructuralSectionProxy by calling
            /// this class's Dispose.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // When a subclass disposes, its own release runs first, then this method, then
                // StructuralSectionProxy, so the chain releases from the most derived level
                // upward.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Keeps the StructuralSectionProxy release unconditional.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode equivalent.
                        base.Dispose(false);
                    }
                }
            }

        }

        /// <summary>
        /// Parameterized rectangle proxy over StructuralSectionRectangularProxy. It is the only one
        /// here that can build its native section from plain numbers.
        /// </summary>
        internal unsafe class StructuralSectionRectangleParameterizedProxy : StructuralSectionRectangularProxy
        {
            /// <summary>
            /// Upcasts to StructuralSectionRectangular and forwards owned.
            /// StructuralSectionRectangularProxy then upcasts once more to StructuralSection.
            /// </summary>
            internal StructuralSectionRectangleParameterizedProxy(global::StructuralSectionRectangleParameterized* @object, bool owned)
                : base((global::StructuralSectionRectangular*)@object, owned)
            {
            }

            internal StructuralSectionRectangleParameterizedProxy(global::StructuralSectionRectangleParameterized* @object)
                : base((global::StructuralSectionRectangular*)@object)
            {
            }

            /// <summary>
            /// Creates a new native section by passing all nineteen values, in declaration order,
            /// to Module1.enx, and marks the result owned (true). Every parameter is a double, so
            /// swapping two arguments would still compile and send the values to the wrong
            /// positions.
            /// </summary>
            internal StructuralSectionRectangleParameterizedProxy(double width, double height, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis)
                : base((global::StructuralSectionRectangular*)global::Module1.enx(width, height, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis), true)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release slot for this level, run before the rectangular proxy's Dispose.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Trace: Dispose(true) runs this release, then
                // StructuralSectionRectangularProxy.Dispose(true), then
                // StructuralSectionProxy.Dispose(true), each base call from a finally.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Runs even on an exception from this level.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode base call, also unconditional.
                        base.Dispose(false);
                    }
                }
            }

        }

        /// <summary>
        /// Pipe proxy over StructuralSectionRoundProxy. Its pointer goes up through
        /// StructuralSectionRound to StructuralSection.
        /// </summary>
        internal unsafe class StructuralSectionPipeStandardProxy : StructuralSectionRoundProxy
        {
            /// <summary>
            /// Forwards owned unchanged, as the round proxy does.
            /// </summary>
            internal StructuralSectionPipeStandardProxy(global::StructuralSectionPipeStandard* @object, bool owned)
                : base((global::StructuralSectionRound*)@object, owned)
            {
            }

            internal StructuralSectionPipeStandardProxy(global::StructuralSectionPipeStandard* @object)
                : base((global::StructuralSectionRound*)@object)
            {
            }

            /// <summary>
            /// Passes twenty doubles to Module1.eny in declaration order and takes ownership of the
            /// result. This order differs from the rectangle factory: diameter comes first, and the
            /// two wall thicknesses follow principalAxesAngle, so each argument must line up with
            /// eny's order.
            /// </summary>
            internal StructuralSectionPipeStandardProxy(double diameter, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double wallNominalThickness, double wallDesignThickness, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis)
                : base((global::StructuralSectionRound*)global::Module1.eny(diameter, centroidHorizontal, centroidVertical, principalAxesAngle, wallNominalThickness, wallDesignThickness, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis), true)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release for the pipe level. It runs before the round proxy's Dispose.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // The flag chooses the helper and then passes to
                // StructuralSectionRoundProxy.Dispose unchanged.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Keeps the round and base release unconditional.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode equivalent.
                        base.Dispose(false);
                    }
                }
            }

        }

        internal unsafe class StructuralSectionHotRolledProxy : StructuralSectionRectangularProxy
        {
            /// <summary>
            /// Upcasts to StructuralSectionRectangular and forwards owned. The flange subclasses
            /// feed their pointers through here.
            /// </summary>
            internal StructuralSectionHotRolledProxy(global::StructuralSectionHotRolled* @object, bool owned)
                : base((global::StructuralSectionRectangular*)@object, owned)
            {
            }

            internal StructuralSectionHotRolledProxy(global::StructuralSectionHotRolled* @object)
                : base((global::StructuralSectionRectangular*)@object)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release at the hot-rolled level. Each flange proxy's Dispose reaches it
            /// through base.Dispose.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Explicit dispose of a flange proxy passes through here after the flange level
                // releases and before the rectangular level does.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Guaranteed continuation up the chain.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode continuation.
                        base.Dispose(false);
                    }
                }
            }

        }

        internal unsafe class StructuralSectionIParallelFlangeProxy : StructuralSectionHotRolledProxy
        {
            /// <summary>
            /// Trace: new StructuralSectionIParallelFlangeProxy(p, true) hands p as HotRolled*,
            /// then Rectangular*, then StructuralSection* with owned true to
            /// StructuralSectionProxy.
            /// </summary>
            internal StructuralSectionIParallelFlangeProxy(global::StructuralSectionIParallelFlange* @object, bool owned)
                : base((global::StructuralSectionHotRolled*)@object, owned)
            {
            }

            internal StructuralSectionIParallelFlangeProxy(global::StructuralSectionIParallelFlange* @object)
                : base((global::StructuralSectionHotRolled*)@object)
            {
            }

            /// <summary>
            /// Sends twenty-seven doubles to Module1.enz in declaration order and takes ownership.
            /// The list includes flangeToeOfFillet but not flangeFillet, unlike the sloped-flange
            /// factories.
            /// </summary>
            internal StructuralSectionIParallelFlangeProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double clearWebHeight, double flangeToeOfFillet, double webToeOfFillet, double boltSpacing, double boltDiameter)
                : base((global::StructuralSectionHotRolled*)global::Module1.enz(width, height, flangeThickness, webThickness, webFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, clearWebHeight, flangeToeOfFillet, webToeOfFillet, boltSpacing, boltDiameter), true)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release for this level, run before the hot-rolled Dispose.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Disposal climbs four levels: this class, hot-rolled, rectangular,
                // StructuralSectionProxy, each base call made from a finally.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Runs even if this level throws.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode equivalent.
                        base.Dispose(false);
                    }
                }
            }

        }

        internal unsafe class StructuralSectionISplitParallelFlangeProxy : StructuralSectionHotRolledProxy
        {
            /// <summary>
            /// Upcasts to HotRolled and forwards owned.
            /// </summary>
            internal StructuralSectionISplitParallelFlangeProxy(global::StructuralSectionISplitParallelFlange* @object, bool owned)
                : base((global::StructuralSectionHotRolled*)@object, owned)
            {
            }

            internal StructuralSectionISplitParallelFlangeProxy(global::StructuralSectionISplitParallelFlange* @object)
                : base((global::StructuralSectionHotRolled*)@object)
            {
            }

            /// <summary>
            /// Same twenty-seven-value list and order as the parallel-flange constructor, but built
            /// by Module1.eoa, so the native object type differs even though the inputs look
            /// identical.
            /// </summary>
            internal StructuralSectionISplitParallelFlangeProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double clearWebHeight, double flangeToeOfFillet, double webToeOfFillet, double boltSpacing, double boltDiameter)
                : base((global::StructuralSectionHotRolled*)global::Module1.eoa(width, height, flangeThickness, webThickness, webFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, clearWebHeight, flangeToeOfFillet, webToeOfFillet, boltSpacing, boltDiameter), true)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release for this level.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Releases this level, then continues to the hot-rolled proxy with the same flag.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Guaranteed continuation to the base.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode continuation.
                        base.Dispose(false);
                    }
                }
            }

        }

        internal unsafe class StructuralSectionISlopedFlangeProxy : StructuralSectionHotRolledProxy
        {
            /// <summary>
            /// Upcasts to HotRolled and forwards owned.
            /// </summary>
            internal StructuralSectionISlopedFlangeProxy(global::StructuralSectionISlopedFlange* @object, bool owned)
                : base((global::StructuralSectionHotRolled*)@object, owned)
            {
            }

            internal StructuralSectionISlopedFlangeProxy(global::StructuralSectionISlopedFlange* @object)
                : base((global::StructuralSectionHotRolled*)@object)
            {
            }

            /// <summary>
            /// Passes twenty-seven doubles to Module1.eob and takes ownership. Here flangeFillet
            /// follows webFillet and there is no flangeToeOfFillet, so this list is not
            /// interchangeable with the parallel-flange one.
            /// </summary>
            internal StructuralSectionISlopedFlangeProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double flangeFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double clearWebHeight, double webToeOfFillet, double boltSpacing, double boltDiameter)
                : base((global::StructuralSectionHotRolled*)global::Module1.eob(width, height, flangeThickness, webThickness, webFillet, flangeFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, clearWebHeight, webToeOfFillet, boltSpacing, boltDiameter), true)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release for the sloped-flange level.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Same release-then-base order as the other hot-rolled subclasses.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Runs whether or not the release above throws.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode base call.
                        base.Dispose(false);
                    }
                }
            }

        }

        /// <summary>
        /// Parallel-flange C proxy under StructuralSectionHotRolledProxy.
        /// </summary>
        internal unsafe class StructuralSectionCParallelFlangeProxy : StructuralSectionHotRolledProxy
        {
            /// <summary>
            /// Upcasts to HotRolled and forwards owned.
            /// </summary>
            internal StructuralSectionCParallelFlangeProxy(global::StructuralSectionCParallelFlange* @object, bool owned)
                : base((global::StructuralSectionHotRolled*)@object, owned)
            {
            }

            internal StructuralSectionCParallelFlangeProxy(global::StructuralSectionCParallelFlange* @object)
                : base((global::StructuralSectionHotRolled*)@object)
            {
            }

            internal StructuralSectionCParallelFlangeProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double clearWebHeight, double flangeToeOfFillet, double webToeOfFillet, double boltSpacing, double boltDiameter)
                : base((global::StructuralSectionHotRolled*)global::Module1.eoc(width, height, flangeThickness, webThickness, webFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, clearWebHeight, flangeToeOfFillet, webToeOfFillet, boltSpacing, boltDiameter), true)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release for this level.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Releases this level, then hands the same flag to the hot-rolled proxy.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Guaranteed base release.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode base release.
                        base.Dispose(false);
                    }
                }
            }

        }

        /// <summary>
        /// Sloped-flange C proxy, the last subclass of StructuralSectionHotRolledProxy here.
        /// </summary>
        internal unsafe class StructuralSectionCSlopedFlangeProxy : StructuralSectionHotRolledProxy
        {
            /// <summary>
            /// Upcasts to HotRolled and forwards owned.
            /// </summary>
            internal StructuralSectionCSlopedFlangeProxy(global::StructuralSectionCSlopedFlange* @object, bool owned)
                : base((global::StructuralSectionHotRolled*)@object, owned)
            {
            }

            internal StructuralSectionCSlopedFlangeProxy(global::StructuralSectionCSlopedFlange* @object)
                : base((global::StructuralSectionHotRolled*)@object)
            {
            }

            internal StructuralSectionCSlopedFlangeProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double flangeFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double clearWebHeight, double webToeOfFillet, double boltSpacing, double boltDiameter)
                : base((global::StructuralSectionHotRolled*)global::Module1.eod(width, height, flangeThickness, webThickness, webFillet, flangeFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, clearWebHeight, webToeOfFillet, boltSpacing, boltDiameter), true)
            {
            }

            private void ReleaseOnDispose()
            {
                ReleaseUnmanagedResources(true);
            }

            private void ReleaseOnFinalize()
            {
                ReleaseUnmanagedResources(false);
            }

            /// <summary>
            /// Empty release for this level. An override would run before the hot-rolled Dispose.
            /// </summary>
            internal virtual void ReleaseUnmanagedResources(bool disposing)
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Same order as its siblings: this level first, then up through hot-rolled and
                // rectangular to StructuralSectionProxy.
                if (disposing)
                {
                    try
                    {
                        ReleaseOnDispose();
                    }
                    finally
                    {
                        // Runs even if this level's release throws.
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                        ReleaseOnFinalize();
                    }
                    finally
                    {
                        // Finalize-mode base release, guarded by finally like every other level.
                        base.Dispose(false);
                    }
                }
            }

        }

    }
    #endregion
}
#endregion
