/*
 * Tests the state and city dropdowns and insert_city, first by calling Service1 directly and then
 * once over HTTP through a WebServiceHost. Each test makes up a state name so that its assertions
 * see only the rows it wrote itself.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel.Web;
using WcfService1.MODEL;
using Xunit;

namespace WcfService1.Tests
{
    public class DropdownTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own Service1.
        /// </summary>
        private readonly Service1 service = new Service1();

        [Fact]
        public void InsertCity_AddsOnce_ThenAnswersDataConflict()
        {
            var city = new User_Model { STATE = TestData.Unique("State"), CITY = "Surat" };

            var first = service.insert_city(city);
            var again = service.insert_city(city);

            Assert.Equal("200", first.response[0].CODE);
            Assert.Equal("User added successfully.", first.response[0].MESSAGE);
            Assert.Equal("409", again.response[0].CODE);
            Assert.Equal("User already in the system.", again.response[0].MESSAGE);
        }

        [Fact]
        public void StateDropdown_ListsEachStateOnce()
        {
            string state = TestData.Unique("State");
            service.insert_city(new User_Model { STATE = state, CITY = "Surat" });
            service.insert_city(new User_Model { STATE = state, CITY = "Vadodara" });

            var states = service.Get_STATE_Dropdown();

            // Single fails if the state is listed twice or was already present, so the state name
            // must be new to the database.
            var listed = Assert.Single(states.data, item => item.id == state);
            Assert.Equal(state, listed.text);
        }

        [Fact]
        public void CityDropdown_ListsTheStatesCities_AndNoneForAStateWithoutCities()
        {
            string state = TestData.Unique("State");
            string cityId = TestData.City(service, state);

            var cities = service.Get_CITY_Dropdown(state);
            var none = service.Get_CITY_Dropdown(TestData.Unique("State"));

            var city = Assert.Single(cities.data);
            Assert.Equal(cityId, city.id);
            Assert.Equal("Data available", cities.response[0].MESSAGE);
            Assert.Null(none.data);
            Assert.Equal("Data not available", none.response[0].MESSAGE);
        }

        [Fact]
        public void InsertCity_OverHttp_TakesTheJsonBody()
        {
            string state = TestData.Unique("State");
            // Opening needs port 8081 to be free and the right to listen on it. The finally block
            // closes the host so a later run can open the port again.
            var host = new WebServiceHost(typeof(Service1), new Uri("http://localhost:8081/"));
            host.Open();
            try
            {
                var client = new WebClient();
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                string answer = client.UploadString("http://localhost:8081/insert_city", "POST",
                    "{\"STATE\":\"" + state + "\",\"CITY\":\"Surat\"}");

                Assert.Contains("\"MESSAGE\":\"User added successfully.\"", answer);
                // The in-process service reads the row written over HTTP, so both paths reach the
                // same data.
                Assert.Equal("Surat", service.Get_CITY_Dropdown(state).data.Single().text);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
