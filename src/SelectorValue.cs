/*
 * Id and text pair; the parameterless constructor gives an Id of -1 and empty Text.
 */
namespace RaldaNo.Controls
{
    public class SelectorValue
    {
        public long Id { get; set; }

        public string Text { get; set; }

        public SelectorValue()
        {
            Id = -1;
            Text = "";
        }

        public SelectorValue(long id, string text)
        {
            Id = id;
            Text = text;
        }
    }
}
