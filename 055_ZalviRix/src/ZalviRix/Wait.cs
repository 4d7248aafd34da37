/*
 * Exposes wait-cursor calls as Wait.Cursor.Show, Hide and Default; each returns immediately
 * without changing the cursor.
 */
namespace ZalviRix
{
    public static class Wait
    {

        #region Nested Classes

        public static class Cursor
        {

            #region Методы

            public static void Show()  { }
            public static void Hide()  { }
            public static void Default()  { }

            #endregion
        }

        #endregion
    }
}
