// Stands in for the missing ArosCommon library (here spelt arosCommon): the signed-in user's
// settings. The program sets the user id when the user signs in.
namespace arosCommon.Common
{
    public static class Settings
    {
        public static class User
        {
            public static int UserId { get; set; }
        }
    }
}
