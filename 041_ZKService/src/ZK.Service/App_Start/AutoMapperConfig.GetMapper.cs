/*
 * Creates an AutoMapper mapper on request from the configuration held in the shared container.
 */
using AutoMapper;

namespace ZK.Service.App_Start
{
    public partial class AutoMapperConfig
    {
        #region Public Methods

        public static IMapper GetMapper ()
        {
            return container.Value.CreateMapper();
        }
        #endregion
    }
}
