/*
 * Holds the active user as process-wide static state: an untyped User object and a Nick string,
 * with no validation and no locking.
 */
using System;

namespace ZalviRix
{
    public static class UserActive
    {
        public static Object User
        {
            get { return _user; }
            set { _user = value; }
        }
        public static string Nick
        {
            get { return _nick; }
            set { _nick = value; }
        }
        private static object _user;
        private static string _nick;
    }
}
