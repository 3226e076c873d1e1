/*
 * Keeps the managed VSTA runtime integration and a saved list of add-in paths reachable from
 * native memory, through two GCHandle values held in RcLibraryHookup. InitLibraryHookup must run
 * first to allocate both handles. ConnectLibraryHookup then creates the integration, stores it in
 * the first handle, connects it and the native events, and loads add-ins. FreeLibraryHookup
 * detaches the events and releases both handles.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using VstaIntegration;

/// <summary>A gcroot: the GCHandle of a managed object, held by native memory.</summary>
internal struct GCHandleHolder
{
    /// <summary>
    /// Turned back into a GCHandle with GCHandle.FromIntPtr.
    /// </summary>
    internal IntPtr handle;
}

/// <summary>The gcroot of the VstaRunTimeIntegration.</summary>
internal struct VstaIntegrationHandle
{
    internal IntPtr handle;
}

/// <summary>The native program's add-in and script hookup: the integration, then the add-in paths saved on disconnect.</summary>
internal struct RcLibraryHookup
{
    /// <summary>
    /// Must stay the first field, because code casts an RcLibraryHookup pointer straight to this
    /// handle.
    /// </summary>
    internal VstaIntegrationHandle integration;
    internal GCHandleHolder addInPaths;
}

internal partial class Module1
{
    internal static unsafe RcLibraryHookup* InitLibraryHookup(RcLibraryHookup* d)
    {
        AllocGCHandle((GCHandleHolder*)&d->integration);
        AllocGCHandle(&d->addInPaths);
        return d;
    }

    internal static unsafe void FreeLibraryHookup(RcLibraryHookup* d)
    {
        // Events were connected with d, so they are detached before d's handles are freed.
        NativeCad.Events.Connect(null, null);
        FreeGCHandle((GCHandleHolder*)&d->integration);
        FreeGCHandle(&d->addInPaths);
    }

    internal static unsafe VstaRunTimeIntegration GetVstaIntegration(VstaIntegrationHandle* d)
    {
        return (VstaRunTimeIntegration)GCHandle.FromIntPtr(*(IntPtr*)d).Target;
    }

    internal static unsafe VstaRunTimeIntegration GetVstaIntegrationInstance(VstaIntegrationHandle* d)
    {
        return GetVstaIntegration(d);
    }

    internal static unsafe void ConnectLibraryHookup(RcLibraryHookup* d, ObleTia.WelnoRex.Application app, string[] addInPaths, string[] scriptPaths)
    {
        var integration = new VstaRunTimeIntegration();
        // A null argument falls back to a copy of the saved add-in paths.
        integration.AddInPaths = addInPaths != null ? new List<string>(addInPaths) : GetSavedAddInPaths(d);
        integration.ScriptPaths = new List<string>(scriptPaths);
        // Reads the first IntPtr of d, the integration handle, and sets its target instead of
        // allocating a new handle.
        var gcHandle = GCHandle.FromIntPtr(*(IntPtr*)d);
        gcHandle.Target = integration;
        integration.Connect(app, false);
        NativeCad.Events.Connect(d, app as VallaTra.ApplicationClass);
        integration.LoadAddIns(null);
    }

    internal static unsafe List<string> GetSavedAddInPaths(RcLibraryHookup* d)
    {
        // An empty saved target gives an empty list, and the result is always a new copy.
        return new List<string>((List<string>)GCHandle.FromIntPtr(d->addInPaths.handle).Target ?? new List<string>());
    }

    internal static unsafe void SaveAddInPaths(RcLibraryHookup* d, List<string> addInPaths)
    {
        var gcHandle = GCHandle.FromIntPtr(d->addInPaths.handle);
        // Stores a copy, so later changes to the caller's list do not alter the saved paths.
        gcHandle.Target = new List<string>(addInPaths);
    }

    internal static unsafe void UnloadAllAddIns(RcLibraryHookup* d)
    {
        var integration = GetVstaIntegrationInstance((VstaIntegrationHandle*)d);
        // Only loaded add-ins are unloaded, each by its index in AddInList.
        for (var index = 0; index < integration.AddInList.Count; index++)
        {
            var addIn = integration.AddInList[index];
            if (addIn.Loaded)
            {
                var loadBehavior = addIn.LoadBehavior;
                integration.UnloadAddIn(index);
                // Kept, so that Disconnect saves it and the add-in loads again at the next start.
                addIn.LoadBehavior = loadBehavior;
            }
        }
    }
}
