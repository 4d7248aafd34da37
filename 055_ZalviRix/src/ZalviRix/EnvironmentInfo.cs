/*
 * Implements IEnvironmentInfo for error reports. Every descriptive property returns null,
 * GuardantId returns 0 and AutoSendErrors returns true. SendError and SendAllLogs return without
 * doing anything, so callers must cope with null from each info property.
 */
using ArosCommon;
using SettingsInterfaces;
using System;
using System.IO.Compression;
using System.Net;

namespace ZalviRix
{
    public class EnvironmentInfo : IEnvironmentInfo
    {
	    public EnvironmentInfo() { }
	    public string ProductName
        {   
            get {  return null; }
        }

	    public string ProductVersion
        {   
            get {  return null; }
        }

	    /// <summary>
	    /// Reads the readonly _computerId field, which only a constructor could set; the
	    /// parameterless constructor leaves it untouched.
	    /// </summary>
	    public Guid ComputerId
        {   get {  return _computerId; }
        }

	    public uint GuardantId
        {   get {  return 0; }
        }

	    public IOperationSystemInfo OsOperationSystemInfo
        {   
            get {  return null; }
        }

	    public ISoftwareInfo SoftwareInfo
        {   
            get {  return null; }
        }

	    public IScreenInfo ScreenInfo
        {   
            get {  return null; }
        }

	    public IHardwareInfo HardwareInfo
        {   
            get {  return null; }
        }

	    public void SendError(string text = "")  { }
	    public void SendAllLogs()  { }
	    /// <summary>
	    /// BoolToString, FontSize and Theme each return null for any input.
	    /// </summary>
	    private static string BoolToString(bool value)
		{
            return null;
		}

		private static string FontSize(string size)
		{
            return null;
		}

		private static string Theme(string value)
		{
            return null;
		}

		/// <summary>
		/// GetFormatedInfo is a property despite its name and returns null, so code that builds a
		/// report from it must handle null.
		/// </summary>
		public string GetFormatedInfo
        {   
            get {  return null; }
        }

		/// <summary>
		/// There is no setter, so every caller reads true.
		/// </summary>
		public bool AutoSendErrors
        {   get {  return true; }
        }

		public ISettingsOptionContainer SettingsOptions
        {   
            get {  return null; }
        }

		/// <summary>
		/// Accepts a request and a content length and leaves the request unchanged.
		/// </summary>
		private static void AddHeaders(HttpWebRequest request, int contentLength)  { }
        private readonly Guid _computerId;
    }
}
