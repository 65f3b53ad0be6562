/*
 * Drives the WebApplication1 site over HTTP through SiteClient. The tests register, log in and
 * change passwords by posting form fields under their page-wide names, then check where the client
 * ends up and what the page says. Each test registers its own fresh user, so the tests do not
 * depend on each other.
 */
using System;
using Xunit;

namespace WebApplication1.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// These are the name prefixes that the master page's content area and each account control
        /// give their inner fields; a posted field name is the prefix followed by the field's id.
        /// </summary>
        private const string Wizard = "ctl00$MainContent$RegisterUser$ctl02$";
        private const string Login = "ctl00$MainContent$LoginUser$";
        private const string Change = "ctl00$MainContent$ChangeUserPassword$ChangePasswordContainerID$";

        private static string NewUserName()
        {
            // Twelve hex digits of a new Guid make a name that has not been registered yet, so a
            // rerun never hits the duplicate-name message by accident.
            return "user" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static SiteClient Register(string userName, string password, string returnUrl = null)
        {
            var client = new SiteClient();
            client.Get("Account/Register.aspx" + (returnUrl == null ? string.Empty : "?ReturnUrl=" + Uri.EscapeDataString(returnUrl)));
            // The button is returned as a name and a value, posted as the last pair so that the
            // page knows which button submitted the form.
            var create = client.Button("StepNextButtonButton");
            // Post takes field names and values in alternating order.
            client.Post(Wizard + "UserName", userName, Wizard + "Email", userName + "@example.org", Wizard + "Password", password, Wizard + "ConfirmPassword", password, create[0], create[1]);
            return client;
        }

        private static SiteClient LogIn(string userName, string password)
        {
            var client = new SiteClient();
            client.Get("Account/Login.aspx");
            var logIn = client.Button("LoginButton");
            client.Post(Login + "UserName", userName, Login + "Password", password, logIn[0], logIn[1]);
            return client;
        }

        [Fact]
        public void RegisteringCreatesSignsInAndGoesHome()
        {
            string userName = NewUserName();
            var client = Register(userName, "secret1");

            // A successful registration lands on the site root, already signed in.
            Assert.Equal("/", client.Address.AbsolutePath);
            Assert.Contains("Logout", client.Get("Default.aspx"));

            // Registering the same name again stays on the Register page and shows the
            // duplicate-name message.
            client = Register(userName, "secret1");
            Assert.EndsWith("/Account/Register.aspx", client.Address.AbsolutePath);
            Assert.Contains("Please enter a different user name.", client.Html);
        }

        [Fact]
        public void RegisteringReturnsOnlyToALocalReturnUrl()
        {
            // A protocol-relative return URL leads to the site root and an absolute one to another
            // host keeps the client on the site's host. Only the application-relative "~/" path is
            // followed.
            Assert.Equal("/", Register(NewUserName(), "secret1", "//elsewhere.example.org/").Address.AbsolutePath);
            Assert.Equal("127.0.0.1", Register(NewUserName(), "secret1", "http://elsewhere.example.org/").Address.Host);
            Assert.Equal("/Account/ChangePassword.aspx", Register(NewUserName(), "secret1", "~/Account/ChangePassword.aspx").Address.AbsolutePath);
        }

        [Fact]
        public void LogInAcceptsOnlyTheRightPassword()
        {
            string userName = NewUserName();
            Register(userName, "secret1");

            var client = LogIn(userName, "wrong1");
            Assert.Contains("Your login attempt was not successful.", client.Html);

            client = LogIn(userName, "secret1");
            Assert.Equal("/Default.aspx", client.Address.AbsolutePath);
            Assert.Contains("Logout", client.Html);

            // The login page passes its ReturnUrl, still encoded, to the Register link.
            client.Get("Account/Login.aspx?ReturnUrl=%2fAccount%2fChangePassword.aspx");
            Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAccount%2fChangePassword.aspx\"", client.Html);
        }

        [Fact]
        public void ChangingThePasswordIsForSignedInUsers()
        {
            var anonymous = new SiteClient();
            anonymous.Get("Account/ChangePassword.aspx");
            // An anonymous request for the change-password page is sent to the login page.
            Assert.Equal("/Account/Login.aspx", anonymous.Address.AbsolutePath);

            string userName = NewUserName();
            var client = Register(userName, "secret1");
            client.Get("Account/ChangePassword.aspx");
            var change = client.Button("ChangePasswordPushButton");
            client.Post(Change + "CurrentPassword", "secret1", Change + "NewPassword", "secret2", Change + "ConfirmNewPassword", "secret2", change[0], change[1]);
            var next = client.Button("ContinuePushButton");
            // Continue on the success view leads to the success page.
            client.Post(next[0], next[1]);
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", client.Address.AbsolutePath);
            Assert.Contains("Your password has been changed successfully.", client.Html);

            Assert.Contains("Logout", LogIn(userName, "secret2").Html);
            // After the change, only the new password signs in.
            Assert.Contains("Your login attempt was not successful.", LogIn(userName, "secret1").Html);
        }

        [Fact]
        public void EveryPageIsLaidOutInTheSiteMaster()
        {
            var client = new SiteClient();
            // Each pair is a page and a marker of its own content. The Change Password link must
            // come before that marker, which shows that the master layout surrounds the content.
            foreach (var page in new[] { new[] { "Default.aspx", "id=\"ctl00_MainContent_ShieldChart1\"" }, new[] { "Account/Login.aspx", "<h2>Log In</h2>" }, new[] { "Account/Register.aspx", "<h2>Create a New Account</h2>" } })
            {
                string html = client.Get(page[0]);
                Assert.Contains("<title>WebApplication1</title>", html);
                int navigation = html.IndexOf(">Change Password</a>");
                Assert.True(navigation > 0 && navigation < html.IndexOf(page[1]), page[0]);
            }
        }
    }
}
