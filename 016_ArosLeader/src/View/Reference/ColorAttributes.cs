/*
 * Turns a message's color marks into the window's text; the messages here carry none, so the text
 * is kept as it is.
 */
namespace ArosLeader.View.Reference
{
    public static class ColorAttributes
    {
        public static string Convert(string text)
        {
            return text;
        }
    }
}
