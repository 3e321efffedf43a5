/*
 * Exercises the user operations of Service1 against its database: adding, updating, status
 * changes, deletion, filtered listing and the two password flows. Each test makes its own user
 * through NewUser, with a username from TestData.Unique. It adds that user and reads it back by
 * username through Listed, so rows left by other tests never match. The forgotten-password test
 * also reads the mail files found under .run/mail in the checkout root.
 */
using System;
using System.IO;
using System.Linq;
using WcfService1.MODEL;
using Xunit;

namespace WcfService1.Tests
{
    public class UserTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own Service1.
        /// </summary>
        private readonly Service1 service = new Service1();

        private User_Model NewUser()
        {
            // The unique username, with its space removed, also makes the email unique, which lets
            // the mail test find its own message by the To line.
            string username = TestData.Unique("user");
            return new User_Model
            {
                NAME = "Asha Rao", EMAIL = username.Replace(" ", "") + "@example.in", MOBILE = "9800000001",
                USERNAME = username, PASSWORD = "s3cret", ROLE_ID = "1"
            };
        }

        private User_Model Listed(User_Model user, string status = "")
        {
            // SingleOrDefault answers null once the user has left the list, which the delete test
            // relies on, and throws if the username is listed twice.
            return service.Get_User("", status).data.SingleOrDefault(listed => listed.USERNAME == user.USERNAME);
        }

        private User_Model Added()
        {
            // NewUser carries no USER_ID, so reading the row back is what gives later update,
            // status and password calls an id.
            User_Model user = NewUser();
            service.Insert_User(user);
            return Listed(user);
        }

        [Fact]
        public void InsertUser_AddsAnActiveUser_ThenAnswersDataConflictForTheSameUsername()
        {
            User_Model user = NewUser();

            var first = service.Insert_User(user);
            // The same model goes in twice, so this insert meets its own username and answers 409.
            var again = service.Insert_User(user);

            Assert.Equal("User added successfully.", first.response[0].MESSAGE);
            Assert.Equal("409", again.response[0].CODE);
            Assert.Equal("User already in the system.", again.response[0].MESSAGE);
            Assert.Equal("ACTIVE", Listed(user).STATUS);
        }

        [Fact]
        public void UpdateUser_ChangesTheListedUser_AndNotAnUnknownOne()
        {
            User_Model user = Added();
            user.MOBILE = "9800000009";

            var updated = service.Update_User(user);
            // USER_ID "0" matches no row, so this update answers 409 instead of success.
            var unknown = service.Update_User(new User_Model { USER_ID = "0", MOBILE = "1" });

            Assert.Equal("User updated successfully.", updated.response[0].MESSAGE);
            Assert.Equal("9800000009", Listed(user).MOBILE);
            Assert.Equal("409", unknown.response[0].CODE);
        }

        [Fact]
        public void DeletedUser_ActiveSetsTheStatus_DeleteLeavesTheList_UnknownIdIsNotAvailable()
        {
            User_Model user = Added();

            var inactive = service.Deleted_User(user.USER_ID, "INACTIVE", "ACTIVE");
            // This is read before the delete, since afterwards Listed answers null.
            string listedStatus = Listed(user).STATUS;
            // With ACTIVE the second argument becomes the status, and with DELETE the row leaves
            // the list; the second argument appears in the message either way.
            var deleted = service.Deleted_User(user.USER_ID, "DELETED", "DELETE");
            var unknown = service.Deleted_User("0", "DELETED", "DELETE");

            Assert.Equal("User INACTIVE successfully.", inactive.response[0].MESSAGE);
            Assert.Equal("INACTIVE", listedStatus);
            Assert.Equal("User DELETED successfully.", deleted.response[0].MESSAGE);
            Assert.Null(Listed(user));
            Assert.Equal("Data not available", unknown.response[0].MESSAGE);
        }

        [Fact]
        public void GetUser_FiltersByIdAndStatus_AndLeavesThePasswordOut()
        {
            User_Model active = Added();
            User_Model inactive = Added();
            service.Deleted_User(inactive.USER_ID, "INACTIVE", "ACTIVE");

            var byId = service.Get_User(active.USER_ID, "");

            Assert.Equal(active.USERNAME, Assert.Single(byId.data).USERNAME);
            Assert.Null(byId.data[0].PASSWORD);
            Assert.Null(Listed(active, "INACTIVE"));
            Assert.NotNull(Listed(inactive, "INACTIVE"));
        }

        [Fact]
        public void ChangePassword_TakesTheOldPassword_AndRefusesAWrongOne()
        {
            User_Model user = Added();

            var changed = service.Change_Password(new User_Model { USER_ID = user.USER_ID, PASSWORD = "s3cret", NEW_PASSWORD = "n3w" });
            // The first call changed s3cret to n3w, so this call's old password is stale and is
            // refused; the third call gives n3w and succeeds, which shows the change was stored.
            var wrong = service.Change_Password(new User_Model { USER_ID = user.USER_ID, PASSWORD = "s3cret", NEW_PASSWORD = "other" });
            var again = service.Change_Password(new User_Model { USER_ID = user.USER_ID, PASSWORD = "n3w", NEW_PASSWORD = "other" });

            Assert.Equal("Password updated successfully.", changed.response[0].MESSAGE);
            Assert.Equal("Password incorrect !!", wrong.response[0].MESSAGE);
            Assert.Equal("Password updated successfully.", again.response[0].MESSAGE);
        }

        [Fact]
        public void ForgotPassword_MailsThePasswordToTheUser_AndRefusesAnUnknownUsername()
        {
            User_Model user = Added();

            var sent = service.Forgot_Password(new User_Model { USERNAME = user.USERNAME });
            var unknown = service.Forgot_Password(new User_Model { USERNAME = TestData.Unique("nobody") });

            Assert.Equal("\"Password Send to your registered email.", sent.response[0].MESSAGE);
            Assert.Equal("In-valid user id !!", unknown.response[0].MESSAGE);
            // Single fails the test when no mail, or more than one, went to this user's unique
            // address.
            string mail = Directory.GetFiles(Path.Combine(TestData.ProjectRoot(), ".run", "mail"))
                .Select(File.ReadAllText).Single(text => text.Contains("To: " + user.EMAIL));
            Assert.Contains("Password : s3cret", mail);
        }
    }
}
