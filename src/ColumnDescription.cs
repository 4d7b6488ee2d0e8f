/*
 * Holds a column's name, display description and format string; the two-argument constructor sets
 * Format to "String".
 */
namespace RaldaNo.Controls
{
    public class ColumnDescription
    {
        public string Description { get; set; }
        
        public string Format { get; set; }

        public string Name { get; set; }

        public ColumnDescription(string nm, string ds)
        {
            Name = nm;
            Description = ds;
            Format = "String";
        }

        /// <summary>
        /// Format is stored exactly as given, including null.
        /// </summary>
        public ColumnDescription(string nm, string ds, string fm)
        {
            Name = nm;
            Description = ds;
            Format = fm;
        }
    }
}
