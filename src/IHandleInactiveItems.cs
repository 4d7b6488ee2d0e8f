/*
 * Describes controls that can hide inactive items, allow selecting them, and report whether one is
 * selected.
 */
using System;

namespace RaldaNo.Controls
{
    public interface IHandleInactiveItems
    {
        bool HideInactiveItems { get; set; }
        bool InactiveItemSelected { get; }
        String Description { get; }
        bool AllowSelectInactiveItems { get; set; }
        
    }
}
