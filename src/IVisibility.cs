/*
 * Describes a control that lists customers and Int64 BU values to hide from, and checks visibility
 * for a customer with an optional BU.
 */
using System;
using System.Collections.Generic;

namespace RaldaNo.Controls
{    
    public interface IVisibility
    {
        List<Customer> HideFromCustomers { get; }
        List<Int64> HideFromBU {  get; }
        Boolean TDControlVisible(Customer tdc, Int64? refBU = null);
    }
}
