/*
 * Implements IEnvironmentInfo for error reports: the program's name and version, the computer's id,
 * the operating system, software, screen and hardware as 039_EnviromentInfo reads them, and the
 * look settings of the client's settings list (017). SendError posts a report's text and
 * SendAllLogs the zipped log folder to the error-report service whose address is in
 * Properties.Settings; while that address is empty nothing is sent.
 */
using ArosCommon;
using EvroNix;
using SettingsInterfaces;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Text;

namespace ZalviRix
{
    public class EnvironmentInfo : IEnvironmentInfo
    {
	    public EnvironmentInfo()
	    {
	        // The id comes from WMI; where WMI can't be asked the environment is still described,
	        // with an empty id.
	        try { _computerId = EnviromentInfo.EnvironmentInfoMethods.GetComputerId; }
	        catch (Exception) { }
	    }
	    public string ProductName
        {   
            get {  return Program.GetName().Name; }
        }

	    public string ProductVersion
        {   
            get {  return Program.GetName().Version.ToString(); }
        }

	    /// <summary>
	    /// The running program's assembly (this one where there is no entry assembly).
	    /// </summary>
	    private static Assembly Program
        {   get {  return Assembly.GetEntryAssembly() ?? typeof(EnvironmentInfo).Assembly; }
        }

	    /// <summary>
	    /// Read once, by the constructor.
	    /// </summary>
	    public Guid ComputerId
        {   get {  return _computerId; }
        }

	    /// <summary>
	    /// The dongle's key id is read only through FenroTro's internal Guardant API, and its
	    /// stand-in finds no key: 0.
	    /// </summary>
	    public uint GuardantId
        {   get {  return 0; }
        }

	    public IOperationSystemInfo OsOperationSystemInfo
        {   
            get {  return new EnviromentInfo.OperationSystemInfo(); }
        }

	    public ISoftwareInfo SoftwareInfo
        {   
            get {  return new EnviromentInfo.SoftwareInfo(); }
        }

	    public IScreenInfo ScreenInfo
        {   
            get {  return new EnviromentInfo.ScreenInfo(); }
        }

	    public IHardwareInfo HardwareInfo
        {   
            get {  return new EnviromentInfo.HardwareInfo(); }
        }

	    public void SendError(string text = "")
	    {
	        if (!AutoSendErrors) return;
	        Post(Encoding.UTF8.GetBytes(text ?? ""));
	    }

	    /// <summary>
	    /// Zips every file of the folder 043's NLog.config writes to (files NLog holds open are
	    /// read all the same) and posts the archive.
	    /// </summary>
	    public void SendAllLogs()
	    {
	        if (!AutoSendErrors) return;
	        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ArosLeader", "logs");
	        using (var memory = new MemoryStream())
	        {
	            using (var archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
	                foreach (var file in Directory.GetFiles(folder))
	                    using (var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
	                    using (var entry = archive.CreateEntry(Path.GetFileName(file)).Open())
	                        source.CopyTo(entry);
	            Post(memory.ToArray());
	        }
	    }

	    private static void Post(byte[] body)
	    {
	        var request = (HttpWebRequest)WebRequest.Create(Properties.Settings.Default.ErrorReportUrl);
	        AddHeaders(request, body.Length);
	        using (var stream = request.GetRequestStream())
	            stream.Write(body, 0, body.Length);
	        using (request.GetResponse()) { }
	    }

	    /// <summary>
	    /// The words a report uses for a flag, a font preset (023's names; an unknown one is the
	    /// small preset, as 023 takes it) and a theme (an unknown key is the colorized blue one).
	    /// </summary>
	    private static string BoolToString(bool value)
		{
            return value ? "да" : "нет";
		}

		private static string FontSize(string size)
		{
            switch (size)
            {
                case "CaltabexVerySmallFont": return "очень мелкий";
                case "CaltabexMediumFont": return "средний";
                case "CaltabexLageFont": return "крупный";
                default: return "мелкий";
            }
		}

		private static string Theme(string value)
		{
            switch (value)
            {
                case "Random": return "случайная";
                case "Blue": return "классическая синяя";
                case "Gray": return "классическая серая";
                case "Pink": return "классическая розовая";
                case "Olive": return "современная оливковая";
                case "Amber": return "современная янтарная";
                default: return "цветная синяя";
            }
		}

		/// <summary>
		/// A property despite its name: the whole description, one part a line, then the look
		/// settings and every on/off setting of the settings list once it is loaded.
		/// </summary>
		public string GetFormatedInfo
        {   
            get
            {
                // A part that can't be read (039 asks WMI and gdi32) names the reason in its line,
                // and the report goes on without it.
                string Fact(Func<string> read)
                {
                    try { return read(); }
                    catch (Exception exception) { return "Нет данных: " + exception.Message; }
                }
                var text = "Программа: " + ProductName + " " + ProductVersion + Environment.NewLine
                    + "Компьютер: " + ComputerId + ", ключ Guardant: " + GuardantId + Environment.NewLine
                    + Fact(() => OsOperationSystemInfo.GetFormatedInfo) + Environment.NewLine
                    + Fact(() => SoftwareInfo.GetFormatedInfo) + Environment.NewLine
                    + Fact(() => ScreenInfo.GetFormatedInfo) + Environment.NewLine
                    + Fact(() => HardwareInfo.GetFormatedInfo) + Environment.NewLine;
                var options = SettingsOptions;
                if (options == null) return text;
                text += "Тема: " + Theme(options.CurrentTheme.Value) + ", таблицы: " + Theme(options.CurrentTablesTheme.Value)
                    + ", шрифт: " + FontSize(options.CurrentFont.Value) + Environment.NewLine;
                foreach (var option in options.Items)
                    if (option.Value is bool)
                        text += option.Name + ": " + BoolToString((bool)option.Value) + Environment.NewLine;
                return text;
            }
        }

		/// <summary>
		/// Reports and logs go out only while the error-report service's address is set.
		/// </summary>
		public bool AutoSendErrors
        {   get {  return !string.IsNullOrEmpty(Properties.Settings.Default.ErrorReportUrl); }
        }

		/// <summary>
		/// Null until the program has loaded its settings list.
		/// </summary>
		public ISettingsOptionContainer SettingsOptions
        {   
            get {  return ArosSettingsList.AllSettings?.SettingsOptions; }
        }

		/// <summary>
		/// Both a report's text (UTF-8) and the log archive go as the POST body of the given length.
		/// </summary>
		private static void AddHeaders(HttpWebRequest request, int contentLength)
		{
            request.Method = "POST";
            request.ContentType = "application/octet-stream";
            request.ContentLength = contentLength;
		}
        private readonly Guid _computerId;
    }
}
