/*
 * Lets a control get and set its Windows Forms character casing.
 */
using System.Windows.Forms;

namespace RaldaNo.Controls
{
    public interface ICharacterCasing
    {
        CharacterCasing CharacterCasing
        {            
            get;set;
        }
    }
}
