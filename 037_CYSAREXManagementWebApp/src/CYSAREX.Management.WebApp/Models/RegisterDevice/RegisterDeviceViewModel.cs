namespace CYSAREX.Management.WebApp.Models.RegisterDevice
{
    public class RegisterDeviceViewModel
    {
        #region Properties

        public int DeviceId { get; set; }

        public string MandantToken { get; set; }

        public string MandantName { get; set; }

        /// <summary>
        /// Carries a device secret, so keep it out of logs and traces.
        /// </summary>
        public string DeviceAuthSecret { get; set; }

        public bool IsRegistered { get; set; }

        #endregion
    }
}
