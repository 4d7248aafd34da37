/*
 * A WebClient whose requests are returned exactly as the base class builds them.
 */
using System;
using System.Net;
using System.Windows;
using ArosCommon;

namespace ProgramUpdate
{
	class UpdaterWebClient : WebClient
	{
        protected override WebRequest GetWebRequest(Uri uri)
        {
            return base.GetWebRequest(uri);
        }
	}
}
