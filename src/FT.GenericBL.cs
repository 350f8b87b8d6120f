/*
 * Reads settings from the application's appSettings configuration: a connection string, and two
 * integers for a repeated database poll, a count and a sleep interval. Each property reads the
 * setting again on every get, so nothing is cached.
 */
using System;
using System.Configuration;
namespace FT.GenericBL
{
    public class GenericConfigManager
    {
        public static string PG_CONN_STRING
        {
            get
            {
                return ConfigurationManager.AppSettings["PG_CONN_STRING"];
            }
        }
    }

    public class PGConfigManager
    {
        public static int PG_BOB_REQUEST_DBPOLL_COUNT
        {
            get
            {
                // A missing key gives null, which Convert.ToInt32 turns into 0; a value that is
                // not a whole number throws FormatException.
                return Convert.ToInt32(ConfigurationManager.AppSettings["PG_BOB_REQUEST_DBPOLL_COUNT"]);
            }
        }

        public static int PG_BOB_REQUEST_SLEEP_INTERVAL
        {
            get
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["PG_BOB_REQUEST_SLEEP_INTERVAL"]);
            }
        }
    }
}
