// How the view names the elements: by their names or by their codes (default, personal or stand-in
// codes); the NameMode converters read it.
namespace Codificator13.Model
{
    public enum CodMode
    {
        Names,
        Codes,
        DefaultCodes,
        personal,
        FakeCodes
    }
}
