/*
 * Describes controls that can be flagged mandatory or value-required, report whether they are
 * empty and give a description, and return the Windows Forms controls involved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace RaldaNo.Controls
{
    
    public interface IMandatory
    {
        String Description
        {
            get;
        }

        bool IsMandatory
        {
            get;set;
        }

        bool IsEmpty
        {
            get;
        }

        bool IsValueRequired
        {
            get;set;
        }
                        
        IEnumerable<Control> GetMandatoryControls();
        
    }
}
