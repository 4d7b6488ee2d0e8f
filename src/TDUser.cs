/*
 * User record whose constructor sets Id to -1, Name and Pass to empty strings, and Roles to an
 * empty list, so roles can be added without a null check.
 */
using System.Collections;

namespace RaldaNo.Controls
{
    public class TDUser
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Pass { get; set; }
     
        public ArrayList Roles { get; set; }

        public TDUser() 
        {
            Roles = new ArrayList();
            Pass = string.Empty;
            Name = string.Empty;
            Id = -1;
        }
    }
}
