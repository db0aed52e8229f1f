/*
 * Asks the hosting web page, through Application.ExternalEval, to send one value back into Unity.
 * The value is either the query string or a window global. The page's SendMessage delivers it as a
 * string to the callback method on the object named by GameObjName, so GameObjName must be set
 * first. An undefined global arrives as an empty string.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace JS.Core
{
	public static class JSCore
	{
		public static string GameObjName;
		public delegate void ResponseCallback(string s);

		public static void GetParams(string callback)
		{
			Application.ExternalEval(
				"SendMessage('"+EscapeJs(GameObjName)+"', '"+EscapeJs(callback)+"', location.search.substr(1));");
		}

		public static void GetSocialNetwork(string callback)
		{
			Application.ExternalEval(
				"SendMessage('"+EscapeJs(GameObjName)+"', '"+EscapeJs(callback)+"', window.socialnetwork === undefined ? '' : window.socialnetwork);");
		}

		public static void GetServiceUrl(string callback)
		{
			Application.ExternalEval(
				"SendMessage('" + EscapeJs(GameObjName) + "', '" + EscapeJs(callback) +
				"', window.service_url === undefined ? '' : window.service_url);");
		}

		public static void GetImageProxyUrl(string callback)
		{
			Application.ExternalEval(
				"SendMessage('" + EscapeJs(GameObjName) + "', '" + EscapeJs(callback) +
				"', window.image_proxy_url === undefined ? '' : window.image_proxy_url);");
		}

		public static void GetSaveData(string callback)
		{
			Application.ExternalEval(
				"SendMessage('" + EscapeJs(GameObjName) + "', '" + EscapeJs(callback) +
				"', window.save_data === undefined ? '' : window.save_data);");
		}

		/// <summary>
		/// Backslashes are doubled before quotes are escaped, so the backslash added before a quote
		/// is not doubled again; for example a'b becomes a\'b inside the quoted JavaScript literal.
		/// </summary>
		private static string EscapeJs(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}

			return value.Replace("\\", "\\\\").Replace("'", "\\'");
		}

	}
}
