using System;
using System.IO;
using System.Linq;
using WcfService1.MODEL;

namespace WcfService1.Tests
{
    /// <summary>
    /// Makes the rows that a test needs through the service itself, each with a name of its own, so
    /// tests do not meet each other's rows in the shared database.
    /// </summary>
    internal static class TestData
    {
        public static string Unique(string prefix)
        {
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>The checkout's root, where start.sh keeps .run/ (the mail stand-in writes into .run/mail).</summary>
        public static string ProjectRoot()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
            {
                folder = folder.Parent;
            }
            return folder.FullName;
        }

        /// <summary>Adds a city to the state and answers its CITY_ID.</summary>
        public static string City(Service1 service, string state)
        {
            service.insert_city(new User_Model { STATE = state, CITY = "Surat" });
            return service.Get_CITY_Dropdown(state).data.Single().id;
        }
    }
}
