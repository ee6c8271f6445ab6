namespace CYSAREX.Management.WebApp.Models.Account
{
    public class LoginViewModel
    {
        #region Properties

        public string Username { get; set; }

        public string Password { get; set; }

        public string ReturnUrl { get; set; }

        #endregion
    }
}
