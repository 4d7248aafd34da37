/*
 * Keeps one static password string, initialized empty, and returns it through GetPassword.
 */
using System.Security.Cryptography;
using EvtaVo.Data;

namespace ArosDbMigrator
{
	internal class PasswordStore
	{
		private static string m_glbPassword = string.Empty;

		internal static string GetPassword()
		{
			return m_glbPassword;
		}
	}		
}
