// Stands in for the missing ArosCommon library: the product's hidden string table, by the names
// the parts use (the update site's addresses, form field names). Its strings are not decoded:
// every entry hands back an empty string (see HiddenText).
namespace ArosCommon
{
    public static class Text
    {
        public static readonly HiddenText AcceptTerms = new HiddenText();
        public static readonly HiddenText Bootstrap = new HiddenText();
        public static readonly HiddenText City = new HiddenText();
        public static readonly HiddenText CompanyName = new HiddenText();
        public static readonly HiddenText Contact = new HiddenText();
        public static readonly HiddenText Email = new HiddenText();
        public static readonly HiddenText Mxb2qgXMHh = new HiddenText();
        public static readonly HiddenText Onto = new HiddenText();
        public static readonly HiddenText QMDNXzV23z = new HiddenText();
        public static readonly HiddenText QPbq6Navq9 = new HiddenText();
        public static readonly HiddenText Telefon = new HiddenText();
        public static readonly HiddenText Unit = new HiddenText();
        public static readonly HiddenText UpdateSite = new HiddenText();
        public static readonly HiddenText Use = new HiddenText();
        public static readonly HiddenText Who = new HiddenText();
        public static readonly HiddenText fytHFXMqc = new HiddenText();
        public static readonly HiddenText onA4lszw9H = new HiddenText();
        public static readonly HiddenText onBTIJRFD9 = new HiddenText();
        public static readonly HiddenText onHc3oQUH1 = new HiddenText();
        public static readonly HiddenText onInBSu4oO = new HiddenText();
        public static readonly HiddenText onIwtlrM7Q = new HiddenText();
        public static readonly HiddenText onL5Ulc1gI = new HiddenText();
        public static readonly HiddenText onMYy_rzb_ = new HiddenText();
        public static readonly HiddenText onMqqqpjAC = new HiddenText();
        public static readonly HiddenText onOOw6zkzB = new HiddenText();
        public static readonly HiddenText onQ1o0kZ02 = new HiddenText();
        public static readonly HiddenText onQ5ex3isc = new HiddenText();
        public static readonly HiddenText onQOdvhtXh = new HiddenText();
        public static readonly HiddenText onRQpaE5Ro = new HiddenText();
        public static readonly HiddenText onVVLoqYYL = new HiddenText();
        public static readonly HiddenText onfPvHIce8 = new HiddenText();
        public static readonly HiddenText onh3l6aMP1 = new HiddenText();
        public static readonly HiddenText onj0p2RVSn = new HiddenText();
        public static readonly HiddenText onj1rWUbbi = new HiddenText();
        public static readonly HiddenText ono1EhMQbm = new HiddenText();
        public static readonly HiddenText onqVZx22aq = new HiddenText();
        public static readonly HiddenText onuWJmusDm = new HiddenText();
        public static readonly HiddenText onvmSYRxQh = new HiddenText();
        public static readonly HiddenText onxoDKHGHp = new HiddenText();
        public static readonly HiddenText sDV6LxNsg = new HiddenText();
    }
}
